using Mapster;
using Microsoft.EntityFrameworkCore;
using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement.Entity;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销对象信息服务</summary>
public class ApplyUserService(ReimbursementDbContext db)
    : BaseService<ApplyUser, ApplyUserItemResponse, ApplyUserResponse, ListApplyUserRequest, KeyApplyUserRequest, SetApplyUserRequest>(db), IApplyUserService
{
    /// <summary>分页列表查询</summary>
    public Task<IPagedList<ApplyUserItemResponse>> PageAsync(PageApplyUserRequest request, CancellationToken cancellationToken = default)
        => PageAsync(request, request.PageIndex, request.PageSize, cancellationToken);

    /// <summary>设置关注级别</summary>
    public Task<bool> SetConcernLevelAsync(SetConcernLevelRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.ConcernLevel = request.ConcernLevel, cancellationToken);

    /// <summary>按姓名关键字获取前 count 条简要信息</summary>
    public async Task<IEnumerable<SimpleApplyUserResponse>> GetSimplesAsync(string keyword = "", int count = 10, CancellationToken cancellationToken = default)
        => (await Query(new ListApplyUserRequest { Keyword = keyword }).Take(count).ToListAsync(cancellationToken)).Adapt<List<SimpleApplyUserResponse>>();

    /// <summary>按姓名关键字筛选</summary>
    protected override IQueryable<ApplyUser> Filter(IQueryable<ApplyUser> query, ListApplyUserRequest request)
        => query.Where(entity => request.Keyword == null || entity.Name.Contains(request.Keyword));
}
