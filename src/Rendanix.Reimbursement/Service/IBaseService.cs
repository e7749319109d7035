using Rendanix.Model;
using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销服务公共接口</summary>
public interface IBaseService<TItemResponse, TResponse, TPageRequest, TListRequest, TKeyRequest, TSetRequest> where TResponse : class
{
    /// <summary>分页列表查询</summary>
    Task<IPagedList<TItemResponse>> PageAsync(TPageRequest request, CancellationToken cancellationToken = default);

    /// <summary>列表查询</summary>
    Task<IEnumerable<TItemResponse>> GetListAsync(TListRequest request, CancellationToken cancellationToken = default);

    /// <summary>主键查询，不存在时为 null</summary>
    Task<TResponse?> GetAsync(TKeyRequest request, CancellationToken cancellationToken = default);

    /// <summary>新增或修改</summary>
    Task<bool> SetAsync(TSetRequest request, CancellationToken cancellationToken = default);

    /// <summary>设置启/禁用状态</summary>
    Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>批量同步</summary>
    Task<bool> SyncAsync(SyncRequest<TSetRequest> request, CancellationToken cancellationToken = default);

    /// <summary>删除</summary>
    Task<bool> DeleteAsync(TKeyRequest request, CancellationToken cancellationToken = default);
}
