using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单费用明细信息服务接口</summary>
public interface ICostApplyOrderDetailService : IBaseService<CostApplyOrderDetailItemResponse, CostApplyOrderDetailResponse, PageCostApplyOrderDetailRequest, ListCostApplyOrderDetailRequest, KeyCostApplyOrderDetailRequest, SetCostApplyOrderDetailRequest>
{
    /// <summary>设置医保类型</summary>
    Task<bool> SetMedicareTypeAsync(SetMedicareTypeRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置费用来源</summary>
    Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置二次报销比例</summary>
    Task<bool> SetTwiceRatioAsync(SetTwiceRatioRequest request, CancellationToken cancellationToken = default);
}
