/*
 * Handles cost reimbursement orders on top of the shared base. It pages by ApplyUserId and sets
 * single fields through the base's load-change-save ChangeAsync. It also recomputes an order's
 * second reimbursement amount from its detail rows. Each setter returns false when the order id
 * does not exist.
 */
using Microsoft.EntityFrameworkCore;
using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement.Entity;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单信息服务</summary>
public class CostApplyOrderService(ReimbursementDbContext db)
    : BaseService<CostApplyOrder, CostApplyOrderItemResponse, CostApplyOrderResponse, ListCostApplyOrderRequest, KeyCostApplyOrderRequest, SetCostApplyOrderRequest>(db), ICostApplyOrderService
{
    /// <summary>分页列表查询</summary>
    public Task<IPagedList<CostApplyOrderItemResponse>> PageAsync(PageCostApplyOrderRequest request, CancellationToken cancellationToken = default)
        => PageAsync(request, request.PageIndex, request.PageSize, cancellationToken);

    /// <summary>设置性别</summary>
    public Task<bool> SetGenderAsync(SetGenderRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.Gender = request.Gender, cancellationToken);

    /// <summary>设置费用来源</summary>
    public Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.CostsRootIn = request.CostsRootIn, cancellationToken);

    /// <summary>设置报销单流程状态</summary>
    public Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.OrderStatus = request.OrderStatus, cancellationToken);

    /// <summary>二次报销金额 = 订单各明细 费用 × 二次报销比例 之和（SQLite 不能在 SQL 中汇总 decimal，故在内存中汇总）</summary>
    public async Task<bool> RefreshTwiceApplyCostAsync(long id, CancellationToken cancellationToken = default)
    {
        // All detail rows of the order are loaded first, even when the order itself does not
        // exist, because the sum needs Cost and TwiceRatio in memory.
        var details = await Db.CostApplyOrderDetails.Where(detail => detail.OrderId == id).ToListAsync(cancellationToken);
        // An order with no details gets 0. Details with costs 200 and 80 at ratios 0.5 and 0.25
        // give 100 + 20 = 120.
        return await ChangeAsync(id, entity => entity.TwiceApplyCost = details.Sum(detail => detail.Cost * detail.TwiceRatio), cancellationToken);
    }

    /// <summary>按报销对象筛选</summary>
    protected override IQueryable<CostApplyOrder> Filter(IQueryable<CostApplyOrder> query, ListCostApplyOrderRequest request)
        => query.Where(entity => request.ApplyUserId == null || entity.ApplyUserId == request.ApplyUserId);
}
