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
    /// 费用报销订单费用明细信息访问客户端类
    /// </summary>
    [Description("费用报销订单费用明细信息访问客户端类")]
    [DisplayName("费用报销订单费用明细信息访问客户端类")]
    public class CostApplyOrderDetailClient(IServiceProvider provider) : BaseClient<ICostApplyOrderDetailService>(provider, "reimb"), ICostApplyOrderDetailClient
    {
        /// <summary>
        /// 获取费用报销订单费用明细信息分页列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取费用报销订单费用明细信息分页列表")]
        public virtual Task<IPagedList<CostApplyOrderDetailItemResponse>> PageAsync(PageCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.PageAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IPagedList<CostApplyOrderDetailItemResponse>>>(HttpMethod.Get, "costApplyOrderDetail/page", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 获取费用报销订单费用明细信息列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取费用报销订单费用明细信息列表")]
        public virtual Task<IEnumerable<CostApplyOrderDetailItemResponse>> GetListAsync(ListCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.GetListAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<IEnumerable<CostApplyOrderDetailItemResponse>>>(HttpMethod.Get, "costApplyOrderDetail/list", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 获取单条费用报销订单费用明细信息对象实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取单条费用报销订单费用明细信息对象实例")]
        public virtual Task<CostApplyOrderDetailResponse> GetAsync(KeyCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default) => GetAsync(
            service => service.GetAsync(request, cancellationToken),
            baseUri => SendAsAsync<Response<CostApplyOrderDetailResponse>>(HttpMethod.Get, "costApplyOrderDetail/get", request, null, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单费用明细信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单费用明细信息")]
        public virtual Task<bool> SetAsync(SetCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:Set", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderDetail/set", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单费用明细信息医保类型
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单费用明细信息医保类型")]
        public virtual Task<bool> SetMedicareTypeAsync(SetMedicareTypeRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetMedicareTypeAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:SetMedicareType", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderDetail/setMedicareType", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单费用明细信息费用来源
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单费用明细信息费用来源")]
        public virtual Task<bool> SetCostsRootInAsync(SetCostsRootInRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetCostsRootInAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:SetCostsRootIn", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderDetail/setCostsRootIn", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单项目二次报销比例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单项目二次报销比例")]
        public virtual Task<bool> SetTwiceRatioAsync(SetTwiceRatioRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetTwiceRatioAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:SetTwiceRatio", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderDetail/setTwiceRatio", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 设置费用报销订单费用明细信息启/禁用状态
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置费用报销订单费用明细信息启/禁用状态")]
        public virtual Task<bool> SetStatusAsync(SetStatusRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SetStatusAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:SetStatus", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Post, "costApplyOrderDetail/setStatus", null, request, null, null, "application/json", null, cancellationToken)
        );

        /// <summary>
        /// 同步修改费用报销订单费用明细信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public virtual Task<bool> SyncAsync(SyncRequest<SetCostApplyOrderDetailRequest> request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.SyncAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:Sync", request, cancellationToken)
        );

        /// <summary>
        /// 删除费用报销订单费用明细信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("删除费用报销订单费用明细信息")]
        public virtual Task<bool> DeleteAsync(KeyCostApplyOrderDetailRequest request, CancellationToken cancellationToken = default) => SetAsync(
            service => service.DeleteAsync(request, cancellationToken),
            publisher => publisher.PublishAsync("Rendanix.Reimbursement.CostApplyOrderDetail:Delete", request, cancellationToken),
            baseUri => SendAsAsync<Rendanix.Model.Response>(HttpMethod.Delete, "costApplyOrderDetail/delete", request, null, null, null, "application/json", null, cancellationToken)
        );
    }
}
