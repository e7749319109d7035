using Rendanix.Model.Request;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单信息服务接口</summary>
public interface ICostApplyOrderService : IBaseService<CostApplyOrderItemResponse, CostApplyOrderResponse, PageCostApplyOrderRequest, ListCostApplyOrderRequest, KeyCostApplyOrderRequest, SetCostApplyOrderRequest>
{
    /// <summary>设置性别</summary>
    Task<bool> SetGenderAsync(SetGenderRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置费用来源</summary>
    Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置报销单流程状态</summary>
    Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>按费用明细重算二次报销金额</summary>
    Task<bool> RefreshTwiceApplyCostAsync(long id, CancellationToken cancellationToken = default);
}
