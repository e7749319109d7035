using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;
using Rendanix.Reimbursement.Service;
using Rendanix.Service;
using Furion.EventBus;
using System.ComponentModel;
using System.Net.Http;

namespace Rendanix.Reimbursement.Client
{
    /// <summary>
    /// 费用报销订单信息访问客户端类
    /// </summary>
    [Description("费用报销订单信息访问客户端类")]
    [DisplayName("费用报销订单信息访问客户端类")]
    public class CostApplyOrderClient(IServiceProvider provider) : BaseClient<ICostApplyOrderService>(provider, "reimb"), ICostApplyOrderClient
    {
        /// <summary>
        /// 获取费用报销订单信息分页列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取费用报销订单信息分页列表")]
        public virtual Task<IPagedList<CostApplyOrderItemResponse>> PageAsync(PageCostApplyOrderRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.PageAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IPagedList<CostApplyOrderItemResponse>>>(HttpMethod.Get, "costApplyOrder/page", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 获取费用报销订单信息列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取费用报销订单信息列表")]
        public virtual Task<IEnumerable<CostApplyOrderItemResponse>> GetListAsync(ListCostApplyOrderRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.GetListAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IEnumerable<CostApplyOrderItemResponse>>>(HttpMethod.Get, "costApplyOrder/list", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 获取单条费用报销订单信息对象实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取单条费用报销订单信息对象实例")]
        public virtual Task<CostApplyOrderResponse> GetAsync(KeyCostApplyOrderRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.GetAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<CostApplyOrderResponse>>(HttpMethod.Get, "costApplyOrder/get", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单信息")]
        public virtual Task<bool> SetAsync(SetCostApplyOrderRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:Set", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrder/set", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单信息性别
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单信息性别")]
        public virtual Task<bool> SetGenderAsync(SetGenderRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetGenderAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:SetGender", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrder/setGender", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单信息费用来源
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单信息费用来源")]
        public virtual Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetCostsRootInAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:SetCostsRootIn", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrder/setCostsRootIn", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单信息报销单流程状态
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单信息报销单流程状态")]
        public virtual Task<bool> SetOrderStatusAsync(SetOrderStatusRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetOrderStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:SetOrderStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrder/setOrderStatus", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单信息启/禁用状态
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单信息启/禁用状态")]
        public virtual Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:SetStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrder/setStatus", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 同步修改费用报销订单信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public virtual Task<bool> SyncAsync(SyncRequest<SetCostApplyOrderRequest> request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SyncAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:Sync", request, cancellationToken)
        );

        /// <summary>
        /// 删除费用报销订单信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("删除费用报销订单信息")]
        public virtual Task<bool> DeleteAsync(KeyCostApplyOrderRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.DeleteAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:Delete", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Delete, "costApplyOrder/delete", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// Unlike the other writes, this takes a bare id rather than a request object. It has no
        /// DisplayName attribute and is not virtual, so subclasses cannot override it. Only the
        /// service and publisher delegates reach SetAsync, so no costApplyOrder HTTP route is
        /// involved. The published event carries the id itself as its payload.
        /// </summary>
        public Task<bool> RefreshTwiceApplyCostAsync(long id, CancellationToken cancellationToken = default) => SetAsync(
          service => service.RefreshTwiceApplyCostAsync(id, cancellationToken),
          publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrder:RefreshTwiceApplyCost", id, cancellationToken)
      );
    }
}
