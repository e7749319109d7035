using Rendanix.Model;
using Rendanix.Reimbursement.Entity;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>费用报销订单费用明细信息服务</summary>
public class CostApplyOrderDetailService(ReimbursementDbContext db)
    : BaseService<CostApplyOrderDetail, CostApplyOrderDetailItemResponse, CostApplyOrderDetailResponse, ListCostApplyOrderDetailRequest, KeyCostApplyOrderDetailRequest, SetCostApplyOrderDetailRequest>(db), ICostApplyOrderDetailService
{
    /// <summary>分页列表查询</summary>
    public Task<IPagedList<CostApplyOrderDetailItemResponse>> PageAsync(PageCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default)
        => PageAsync(request, request.PageIndex, request.PageSize, cancellationToken);

    /// <summary>设置医保类型</summary>
    public Task<bool> SetMedicareTypeAsync(SetMedicareTypeRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.MedicareType = request.MedicareType, cancellationToken);

    /// <summary>设置费用来源</summary>
    public Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.CostsRootIn = request.CostsRootIn, cancellationToken);

    /// <summary>设置二次报销比例</summary>
    public Task<bool> SetTwiceRatioAsync(SetTwiceRatioRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.TwiceRatio = request.TwiceRatio, cancellationToken);

    /// <summary>按订单筛选</summary>
    protected override IQueryable<CostApplyOrderDetail> Filter(IQueryable<CostApplyOrderDetail> query, ListCostApplyOrderDetailRequest request)
        => query.Where(entity => request.OrderId == null || entity.OrderId == request.OrderId);
}
