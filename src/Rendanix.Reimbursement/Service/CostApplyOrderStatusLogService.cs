using Rendanix.Model;
using Rendanix.Reimbursement.Entity;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单状态更改日志记录信息服务</summary>
public class CostApplyOrderStatusLogService(ReimbursementDbContext db)
    : BaseService<CostApplyOrderStatusLog, CostApplyOrderStatusLogItemResponse, CostApplyOrderStatusLogResponse, ListCostApplyOrderStatusLogRequest, KeyCostApplyOrderStatusLogRequest, SetCostApplyOrderStatusLogRequest>(db), ICostApplyOrderStatusLogService
{
    /// <summary>分页列表查询</summary>
    public Task<IPagedList<CostApplyOrderStatusLogItemResponse>> PageAsync(PageCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
        => PageAsync(request, request.PageIndex, request.PageSize, cancellationToken);

    /// <summary>设置变化前状态</summary>
    public Task<bool> SetBeforOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.BeforOrderStatus = request.OrderStatus, cancellationToken);

    /// <summary>设置报销单流程状态</summary>
    public Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.OrderStatus = request.OrderStatus, cancellationToken);

    /// <summary>按订单筛选</summary>
    protected override IQueryable<CostApplyOrderStatusLog> Filter(IQueryable<CostApplyOrderStatusLog> query, ListCostApplyOrderStatusLogRequest request)
        => query.Where(entity => request.OrderId == null || entity.OrderId == request.OrderId);
}
