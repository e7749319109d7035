using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单状态更改日志记录信息服务接口</summary>
public interface ICostApplyOrderStatusLogService : IBaseService<CostApplyOrderStatusLogItemResponse, CostApplyOrderStatusLogResponse, PageCostApplyOrderStatusLogRequest, ListCostApplyOrderStatusLogRequest, KeyCostApplyOrderStatusLogRequest, SetCostApplyOrderStatusLogRequest>
{
    /// <summary>设置变化前状态</summary>
    Task<bool> SetBeforOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置报销单流程状态</summary>
    Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default);
}
