/*
 * Runs queries and writes for reimbursement project records by handing each call to inherited
 * BaseClient helpers, bound to IApplyProjectService and to the "reimb" name set in the
 * constructor. Each read passes GetAsync two delegates: one calls the service interface, and the
 * other sends an HTTP request to an "applyProject/..." route. Each write passes SetAsync a service
 * delegate and a delegate that publishes the request under "Rendanix.Reimbursement.ApplyProject:"
 * plus the action; all but sync also pass an HTTP delegate. The class declares no fields, and
 * every method is virtual, so a subclass can replace a single route.
 */
using System.ComponentModel;

namespace Rendanix.Reimbursement.Client;

/// <summary>
/// 报销项目信息访问客户端类
/// </summary>
[Description("报销项目信息访问客户端类"), DisplayName("报销项目信息访问客户端类")]
public class ApplyProjectClient : BaseClient<IApplyProjectService>, IApplyProjectClient
{
    #region 构造方法

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="provider"></param>
    public ApplyProjectClient(IServiceProvider provider) : base(provider, "reimb") { }

    #endregion

    #region Get

    /// <summary>
    /// 分页报销项目信息列表查询
    /// </summary>
    /// <param name="request">分页报销项目信息列表查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>IPagedList&lt;ApplyProjectItemResponse&gt;</returns>
    [DisplayName("获取报销项目信息分页列表")]
    public virtual Task<IPagedList<ApplyProjectItemResponse>> PageAsync(PageApplyProjectRequest request, CancellationToken cancellationToken = default)
    {
        // The HTTP delegate returns Response<IPagedList<...>> while this method returns the bare
        // list, so the inherited GetAsync unwraps the envelope. The delegate ignores its argument,
        // and both paths capture the same request and token.
        return GetAsync(service => service.PageAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<IPagedList<ApplyProjectItemResponse>>>(HttpMethod.Get, "applyProject/page", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 报销项目信息列表查询
    /// </summary>
    /// <param name="request">报销项目信息列表查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>IEnumerable&lt;ApplyProjectItemResponse&gt;</returns>
    [DisplayName("获取报销项目信息列表")]
    public virtual Task<IEnumerable<ApplyProjectItemResponse>> GetListAsync(ListApplyProjectRequest request, CancellationToken cancellationToken = default)
    {
        // Same two-path pattern against "applyProject/list", giving an unpaged IEnumerable instead
        // of IPagedList.
        return GetAsync(service => service.GetListAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<IEnumerable<ApplyProjectItemResponse>>>(HttpMethod.Get, "applyProject/list", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 主键查询
    /// </summary>
    /// <param name="request">主键查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>ApplyProjectResponse</returns>
    [DisplayName("获取单条报销项目信息对象实例")]
    public virtual Task<ApplyProjectResponse> GetAsync(KeyApplyProjectRequest request, CancellationToken cancellationToken = default)
    {
        // This resolves to the inherited GetAsync that takes delegates, not to this method itself,
        // because the first argument is a lambda rather than a KeyApplyProjectRequest.
        return GetAsync(service => service.GetAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<ApplyProjectResponse>>(HttpMethod.Get, "applyProject/get", request, cancellationToken: cancellationToken));
    }
    #endregion

    #region Post

    /// <summary>
    /// 报销项目信息设置接口
    /// </summary>
    /// <param name="request">设置报销项目信息请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("设置报销项目信息")]
    public virtual Task<bool> SetAsync(SetApplyProjectRequest request, CancellationToken cancellationToken = default)
    {
        // In the HTTP delegate the request is the fourth argument with null before it, whereas the
        // GET and DELETE calls pass it third; keep that order for new POST routes. The non-generic
        // Response carries no payload, and the inherited SetAsync yields the bool.
        return SetAsync(service => service.SetAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyProject:Set", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "applyProject/set", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置报销项目信息启/禁用状态
    /// </summary>
    /// <param name="request">SetStatusRequest</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("设置报销项目信息启/禁用状态")]
    public virtual Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default)
    {
        // Uses the shared SetStatusRequest type, so only the ":SetStatus" topic and the
        // "applyProject/setStatus" route tie it to projects.
        return SetAsync(service => service.SetStatusAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyProject:SetStatus", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "applyProject/setStatus", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 报销项目信息同步
    /// </summary>
    /// <param name="request">报销项目信息列表请求</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    public virtual Task<bool> SyncAsync(SyncRequest<SetApplyProjectRequest> request, CancellationToken cancellationToken = default)
    {
        // Only two delegates are passed, so sync has no HTTP route; the whole SyncRequest of
        // SetApplyProjectRequest items is published under ":Sync".
        return SetAsync(service => service.SyncAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyProject:Sync", request, cancellationToken));
    }
    #endregion

    #region Delete

    /// <summary>
    /// 删除报销项目信息
    /// </summary>
    /// <param name="request">报销项目信息删除请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("删除报销项目信息")]
    public virtual Task<bool> DeleteAsync(KeyApplyProjectRequest request, CancellationToken cancellationToken = default)
    {
        // Delete puts the key request in the third argument slot, as the GET routes do, and
        // publishes that same key object under ":Delete".
        return SetAsync(service => service.DeleteAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyProject:Delete", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Delete, "applyProject/delete", request, cancellationToken: cancellationToken));
    }
    #endregion
}
