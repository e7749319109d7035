namespace Rendanix.Reimbursement.Client;

/// <summary>报销项目信息访问客户端接口</summary>
public interface IApplyProjectClient : IApplyProjectService;

/// <summary>报销对象信息访问客户端接口</summary>
public interface IApplyUserClient : IApplyUserService;

/// <summary>费用报销订单信息访问客户端接口</summary>
public interface ICostApplyOrderClient : ICostApplyOrderService;

/// <summary>费用报销订单费用明细信息访问客户端接口</summary>
public interface ICostApplyOrderDetailClient : ICostApplyOrderDetailService;

/// <summary>费用报销订单状态更改日志记录信息访问客户端接口</summary>
public interface ICostApplyOrderStatusLogClient : ICostApplyOrderStatusLogService;
