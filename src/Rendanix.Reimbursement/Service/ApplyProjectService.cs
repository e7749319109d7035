using Rendanix.Model;
using Rendanix.Reimbursement.Entity;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销项目信息服务</summary>
public class ApplyProjectService(ReimbursementDbContext db)
    : BaseService<ApplyProject, ApplyProjectItemResponse, ApplyProjectResponse, ListApplyProjectRequest, KeyApplyProjectRequest, SetApplyProjectRequest>(db), IApplyProjectService
{
    /// <summary>分页列表查询</summary>
    public Task<IPagedList<ApplyProjectItemResponse>> PageAsync(PageApplyProjectRequest request, CancellationToken cancellationToken = default)
        => PageAsync(request, request.PageIndex, request.PageSize, cancellationToken);

    /// <summary>按名称关键字筛选</summary>
    protected override IQueryable<ApplyProject> Filter(IQueryable<ApplyProject> query, ListApplyProjectRequest request)
        => query.Where(entity => request.Keyword == null || entity.Name.Contains(request.Keyword));
}
