/*
 * Holds the shared data access for the reimbursement entity services over one
 * ReimbursementDbContext. Reads go through Query, which applies the subclass's Filter to an
 * untracked set ordered by Id. Writes load the entity tracked with FindAsync, change it, and save.
 * SetAsync wraps one item as a SyncRequest. SetStatusAsync, DeleteAsync and subclass setters all
 * go through ChangeAsync. Request-to-entity and entity-to-response copying is done with Mapster's
 * Adapt.
 */
using Mapster;
using Microsoft.EntityFrameworkCore;
using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement.Entity;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销服务公共实现：查询、新增或修改、改单个字段、同步和删除</summary>
public abstract class BaseService<TEntity, TItemResponse, TResponse, TListRequest, TKeyRequest, TSetRequest>(ReimbursementDbContext db)
    where TEntity : BaseEntity where TResponse : class where TKeyRequest : KeyRequest where TSetRequest : KeyRequest
{
    /// <summary>数据上下文</summary>
    protected ReimbursementDbContext Db { get; } = db;

    /// <summary>按列表查询条件筛选</summary>
    protected abstract IQueryable<TEntity> Filter(IQueryable<TEntity> query, TListRequest request);

    /// <summary>筛选并按主键排序</summary>
    protected IQueryable<TEntity> Query(TListRequest request) => Filter(Db.Set<TEntity>().AsNoTracking(), request).OrderBy(entity => entity.Id);

    /// <summary>分页列表查询</summary>
    protected async Task<IPagedList<TItemResponse>> PageAsync(TListRequest request, int pageIndex, int pageSize, CancellationToken cancellationToken = default)
    {
        // The same ordered query runs twice, once for the total count and once for the page.
        // Ordering by Id keeps Skip/Take pages stable.
        var query = Query(request);
        return new PagedList<TItemResponse>
        {
            PageIndex = pageIndex,
            PageSize = pageSize,
            TotalCount = await query.CountAsync(cancellationToken),
            Items = (await query.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToListAsync(cancellationToken)).Adapt<List<TItemResponse>>()
        };
    }

    /// <summary>列表查询</summary>
    public async Task<IEnumerable<TItemResponse>> GetListAsync(TListRequest request, CancellationToken cancellationToken = default)
        => (await Query(request).ToListAsync(cancellationToken)).Adapt<List<TItemResponse>>();

    /// <summary>主键查询，不存在时为 null</summary>
    public async Task<TResponse?> GetAsync(TKeyRequest request, CancellationToken cancellationToken = default)
        => (await Db.Set<TEntity>().FindAsync([request.Id], cancellationToken))?.Adapt<TResponse>();

    /// <summary>新增或修改</summary>
    public Task<bool> SetAsync(TSetRequest request, CancellationToken cancellationToken = default)
        => SyncAsync(new SyncRequest<TSetRequest> { Items = [request] }, cancellationToken);

    /// <summary>批量新增或修改，一次保存：主键为 0 或不存在时新增，存在时修改</summary>
    public async Task<bool> SyncAsync(SyncRequest<TSetRequest> request, CancellationToken cancellationToken = default)
    {
        foreach (var item in request.Items)
        {
            // FindAsync also looks in the change tracker, so a repeated Id in one batch updates
            // the entity added earlier instead of adding a second one. An existing entity gets the
            // request's mapped properties copied onto it.
            if (await Db.Set<TEntity>().FindAsync([item.Id], cancellationToken) is { } entity) item.Adapt(entity);
            else Db.Add(item.Adapt<TEntity>());
        }
        // One SaveChanges for the whole batch, so an exception leaves nothing saved. Without an
        // exception the result is always true.
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <summary>设置启/禁用状态</summary>
    public Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => entity.Status = request.Status, cancellationToken);

    /// <summary>删除</summary>
    public Task<bool> DeleteAsync(TKeyRequest request, CancellationToken cancellationToken = default)
        => ChangeAsync(request.Id, entity => Db.Remove(entity), cancellationToken);

    /// <summary>修改一条记录并保存，不存在时返回 false</summary>
    protected async Task<bool> ChangeAsync(long id, Action<TEntity> change, CancellationToken cancellationToken = default)
    {
        // The entity is tracked, so the change applied by the delegate, including Remove, is what
        // SaveChanges writes.
        if (await Db.Set<TEntity>().FindAsync([id], cancellationToken) is not { } entity) return false;
        change(entity);
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }
}
