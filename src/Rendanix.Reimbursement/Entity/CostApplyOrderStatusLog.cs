namespace Rendanix.Reimbursement.Entity;

/// <summary>费用报销订单状态更改日志</summary>
public class CostApplyOrderStatusLog : BaseEntity
{
    /// <summary>订单主键</summary>
    public long OrderId { get; set; }

    /// <summary>变化前状态</summary>
    public int BeforOrderStatus { get; set; }

    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }
}
