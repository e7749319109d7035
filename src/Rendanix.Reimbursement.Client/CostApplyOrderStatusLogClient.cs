/*
 * Gives callers access to the status change log records of expense reimbursement orders, with
 * paged, list and single-record reads and several writes. Each method wraps its call in delegates
 * and hands them to the inherited GetAsync or SetAsync helper. The delegates are a direct call on
 * ICostApplyOrderStatusLogService, a publish to a named topic for writes, and, for all but one
 * method, an HTTP request to a route under costApplyOrderStatusLog/. The provider and the string
 * "reimb" go to the base constructor, and the base class decides which delegate is used.
 */
using System.ComponentModel;
using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;
using Rendanix.Reimbursement.Service;
using Rendanix.Service;

namespace Rendanix.Reimbursement.Client;

/// <summary>
/// 费用报销订单状态更改日志记录信息访问客户端类
/// </summary>
[Description("费用报销订单状态更改日志记录信息访问客户端类")]
[DisplayName("费用报销订单状态更改日志记录信息访问客户端类")]
public class CostApplyOrderStatusLogClient : BaseClient<ICostApplyOrderStatusLogService>, ICostApplyOrderStatusLogClient
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public CostApplyOrderStatusLogClient(IServiceProvider provider)
        : base(provider, "reimb")
    {
    }

    /// <summary>
    /// 获取费用报销订单状态更改日志记录信息分页列表
    /// </summary>
    [DisplayName("获取费用报销订单状态更改日志记录信息分页列表")]
    public virtual Task<IPagedList<CostApplyOrderStatusLogItemResponse>?> PageAsync(PageCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
    {
        // Reads pass only two delegates, a direct service call and an HTTP GET, with no publish
        // step. The reply is read as the generic Response wrapping the paged list, and the request
        // object goes in as the third argument to SendAsAsync.
        return GetAsync(
            service => service.PageAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IPagedList<CostApplyOrderStatusLogItemResponse>>>(HttpMethod.Get, "costApplyOrderStatusLog/page", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 获取费用报销订单状态更改日志记录信息列表
    /// </summary>
    [DisplayName("获取费用报销订单状态更改日志记录信息列表")]
    public virtual Task<IEnumerable<CostApplyOrderStatusLogItemResponse>?> GetListAsync(ListCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
    {
        // Same shape as PageAsync: only the route, the service method and the wrapped type differ,
        // here a plain sequence instead of a paged list.
        return GetAsync(
            service => service.GetListAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IEnumerable<CostApplyOrderStatusLogItemResponse>>>(HttpMethod.Get, "costApplyOrderStatusLog/list", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 获取单条费用报销订单状态更改日志记录信息对象实例
    /// </summary>
    [DisplayName("获取单条费用报销订单状态更改日志记录信息对象实例")]
    public virtual Task<CostApplyOrderStatusLogResponse?> GetAsync(KeyCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
    {
        // Single-record read whose wrapped reply is the full CostApplyOrderStatusLogResponse, not
        // the item type that the two list reads return.
        return GetAsync(
            service => service.GetAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<CostApplyOrderStatusLogResponse>>(HttpMethod.Get, "costApplyOrderStatusLog/get", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置费用报销订单状态更改日志记录信息
    /// </summary>
    [DisplayName("设置费用报销订单状态更改日志记录信息")]
    public virtual Task<bool> SetAsync(SetCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
    {
        // Writes go through SetAsync with three delegates. Topic names follow
        // "Rendanix.Reimbursement.CostApplyOrderStatusLog:" plus the operation, and the HTTP POST
        // passes null as the third argument and the request as the fourth, with the reply read as
        // the non-generic Response.
        return SetAsync(
            service => service.SetAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:Set", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderStatusLog/set", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置费用报销订单状态更改日志记录信息报销单流程状态变化前状态
    /// </summary>
    [DisplayName("设置费用报销订单状态更改日志记录信息报销单流程状态变化前状态")]
    public virtual Task<bool> SetBeforOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default)
    {
        // Takes the same SetOrderStatusRequest as SetOrderStatusAsync, so only the service method,
        // the topic suffix and the route separate the two operations.
        return SetAsync(
            service => service.SetBeforOrderStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:SetBeforOrderStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderStatusLog/setBeforOrderStatus", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置费用报销订单状态更改日志记录信息报销单流程状态
    /// </summary>
    [DisplayName("设置费用报销订单状态更改日志记录信息报销单流程状态")]
    public virtual Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default)
    {
        // The counterpart of SetBeforOrderStatusAsync, differing only in the service method, topic
        // suffix and route.
        return SetAsync(
            service => service.SetOrderStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:SetOrderStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderStatusLog/setOrderStatus", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 设置费用报销订单状态更改日志记录信息启/禁用状态
    /// </summary>
    [DisplayName("设置费用报销订单状态更改日志记录信息启/禁用状态")]
    public virtual Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default)
    {
        // Takes the shared SetStatusRequest rather than a request type specific to these logs, and
        // its topic and route both end in setStatus.
        return SetAsync(
            service => service.SetStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:SetStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderStatusLog/setStatus", null, request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 批量设置费用报销订单状态更改日志记录信息
    /// </summary>
    public virtual Task<bool> SyncAsync(SyncRequest<SetCostApplyOrderStatusLogRequest> request, CancellationToken cancellationToken = default)
    {
        // Batch write that supplies only the service call and the publish delegate, with no HTTP
        // delegate, so it is the one operation without a route under costApplyOrderStatusLog/.
        return SetAsync(
            service => service.SyncAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:Sync", request, cancellationToken));
    }

    /// <summary>
    /// 删除费用报销订单状态更改日志记录信息
    /// </summary>
    [DisplayName("删除费用报销订单状态更改日志记录信息")]
    public virtual Task<bool> DeleteAsync(KeyCostApplyOrderStatusLogRequest request, CancellationToken cancellationToken = default)
    {
        // Delete goes through SetAsync like the writes and returns a bool. Its HTTP call uses
        // DELETE with the request as the third argument, as the reads do, instead of null followed
        // by the request.
        return SetAsync(
            service => service.DeleteAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderStatusLog:Delete", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Delete, "costApplyOrderStatusLog/delete", request, cancellationToken: cancellationToken));
    }
}
