/*
 * Runs queries and writes for ApplyUser records through inherited BaseClient helpers, bound to
 * IApplyUserService and the "reimb" name, using the same delegate pattern as the project client.
 * Reads give GetAsync a direct service delegate and an HTTP delegate for an "applyUser/..." route.
 * Writes give SetAsync a service delegate and a publisher delegate with a
 * "Rendanix.Reimbursement.ApplyUser:" topic; all but sync also give an HTTP delegate. Beyond the
 * shared operations it adds a concern-level update and a keyword search that returns simple
 * records built from loose parameters instead of a request type.
 */
using System.ComponentModel;

namespace Rendanix.Reimbursement.Client;

/// <summary>
/// 报销对象信息访问客户端类
/// </summary>
[Description("报销对象信息访问客户端类"), DisplayName("报销对象信息访问客户端类")]
public class ApplyUserClient : BaseClient<IApplyUserService>, IApplyUserClient
{
    #region 构造方法

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="provider"></param>
    public ApplyUserClient(IServiceProvider provider) : base(provider, "reimb") { }

    #endregion

    #region Get

    /// <summary>
    /// 分页报销对象信息列表查询
    /// </summary>
    /// <param name="request">分页报销对象信息列表查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>IPagedList&lt;ApplyUserItemResponse&gt;</returns>
    [DisplayName("获取报销对象信息分页列表")]
    public virtual Task<IPagedList<ApplyUserItemResponse>> PageAsync(PageApplyUserRequest request, CancellationToken cancellationToken = default)
    {
        // The paged query goes to "applyUser/page". The HTTP delegate is typed with the Response
        // envelope, and the inherited GetAsync returns the unwrapped IPagedList.
        return GetAsync(service => service.PageAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<IPagedList<ApplyUserItemResponse>>>(HttpMethod.Get, "applyUser/page", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 报销对象信息列表查询
    /// </summary>
    /// <param name="request">报销对象信息列表查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>IEnumerable&lt;ApplyUserItemResponse&gt;</returns>
    [DisplayName("获取报销对象信息列表")]
    public virtual Task<IEnumerable<ApplyUserItemResponse>> GetListAsync(ListApplyUserRequest request, CancellationToken cancellationToken = default)
    {
        // Same two-path read against "applyUser/list", returning an unpaged IEnumerable rather
        // than IPagedList.
        return GetAsync(service => service.GetListAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<IEnumerable<ApplyUserItemResponse>>>(HttpMethod.Get, "applyUser/list", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 主键查询
    /// </summary>
    /// <param name="request">主键查询请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>ApplyUserResponse</returns>
    [DisplayName("获取单条报销对象信息对象实例")]
    public virtual Task<ApplyUserResponse> GetAsync(KeyApplyUserRequest request, CancellationToken cancellationToken = default)
    {
        // Binds to the inherited GetAsync overload that takes lambdas, not to this method, because
        // the argument types differ; the key request is sent as the GET argument.
        return GetAsync(service => service.GetAsync(request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<ApplyUserResponse>>(HttpMethod.Get, "applyUser/get", request, cancellationToken: cancellationToken));
    }
    #endregion

    #region Post

    /// <summary>
    /// 报销对象信息设置接口
    /// </summary>
    /// <param name="request">设置报销对象信息请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("设置报销对象信息")]
    public virtual Task<bool> SetAsync(SetApplyUserRequest request, CancellationToken cancellationToken = default)
    {
        // The POST delegate sends null in the third slot and the request fourth, as every POST
        // route in these two clients does. The publisher and HTTP delegates both capture the same
        // request variable.
        return SetAsync(service => service.SetAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyUser:Set", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "applyUser/set", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置报销对象信息关注级别
    /// </summary>
    /// <param name="request">SetConcernLevelRequest</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("设置报销对象信息关注级别")]
    public virtual Task<bool> SetConcernLevelAsync(SetConcernLevelRequest request, CancellationToken cancellationToken = default)
    {
        // Specific to ApplyUser: the concern level is set through SetConcernLevelRequest,
        // published under ":SetConcernLevel" and posted to "applyUser/setConcernLevel", with the
        // same argument layout as SetAsync.
        return SetAsync(service => service.SetConcernLevelAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyUser:SetConcernLevel", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "applyUser/setConcernLevel", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置报销对象信息启/禁用状态
    /// </summary>
    /// <param name="request">SetStatusRequest</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("设置报销对象信息启/禁用状态")]
    public virtual Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default)
    {
        // Reuses the shared SetStatusRequest; only the ":SetStatus" topic and the
        // "applyUser/setStatus" route tie it to ApplyUser.
        return SetAsync(service => service.SetStatusAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyUser:SetStatus", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "applyUser/setStatus", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 报销对象信息同步
    /// </summary>
    /// <param name="request">报销对象信息列表请求</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    public virtual Task<bool> SyncAsync(SyncRequest<SetApplyUserRequest> request, CancellationToken cancellationToken = default)
    {
        // With no third delegate, sync offers no HTTP path. The whole SyncRequest of
        // SetApplyUserRequest items is handed to the service delegate and to the ":Sync" publisher
        // delegate.
        return SetAsync(service => service.SyncAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyUser:Sync", request, cancellationToken));
    }
    #endregion

    #region Delete

    /// <summary>
    /// 删除报销对象信息
    /// </summary>
    /// <param name="request">报销对象信息删除请求参数</param>
    /// <param name="cancellationToken">取消任务 Token</param>
    /// <returns>bool</returns>
    [DisplayName("删除报销对象信息")]
    public virtual Task<bool> DeleteAsync(KeyApplyUserRequest request, CancellationToken cancellationToken = default)
    {
        // Deletion uses HttpMethod.Delete with the key request in the third slot, matching the GET
        // layout, and publishes the key under ":Delete".
        return SetAsync(service => service.DeleteAsync(request, cancellationToken)
                      , publisher => publisher.PublishAsync("Rendanix.Reimbursement.ApplyUser:Delete", request, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Delete, "applyUser/delete", request, cancellationToken: cancellationToken));
    }
    #endregion

    #region 其他

    /// <summary>
    /// 获取病人基础信息
    /// </summary>
    /// <returns></returns>
    [DisplayName("获取病人基础信息")]
    public virtual Task<IEnumerable<SimpleApplyUserResponse>> GetSimplesAsync(string keyword = "", int count = 10, CancellationToken cancellationToken = default)
    {
        // Takes loose parameters rather than a request type. The service receives keyword and
        // count positionally, while the HTTP delegate wraps them in an anonymous object whose
        // property names, keyword and count, carry them to "applyUser/simples". Renaming either
        // parameter changes those property names. If count is not given, it is 10.
        return GetAsync(service => service.GetSimplesAsync(keyword, count, cancellationToken)
                      , _ => SendAsAsync<Rendanix.Model.Response<IEnumerable<SimpleApplyUserResponse>>>(HttpMethod.Get, "applyUser/simples", new { keyword, count }, cancellationToken: cancellationToken));
    }
    #endregion
}
