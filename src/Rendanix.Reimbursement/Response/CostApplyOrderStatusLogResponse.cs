namespace Rendanix.Reimbursement.Response;

/// <summary>费用报销订单状态更改日志记录信息列表项</summary>
public class CostApplyOrderStatusLogItemResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }

    /// <summary>订单主键</summary>
    public long OrderId { get; set; }

    /// <summary>变化前状态</summary>
    public int BeforOrderStatus { get; set; }

    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }
}

/// <summary>费用报销订单状态更改日志记录信息</summary>
public class CostApplyOrderStatusLogResponse : CostApplyOrderStatusLogItemResponse;
