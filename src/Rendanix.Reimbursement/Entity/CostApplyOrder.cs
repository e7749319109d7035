namespace Rendanix.Reimbursement.Entity;

/// <summary>费用报销订单</summary>
public class CostApplyOrder : BaseEntity
{
    /// <summary>报销对象主键</summary>
    public long ApplyUserId { get; set; }

    /// <summary>性别</summary>
    public int Gender { get; set; }

    /// <summary>费用来源</summary>
    public int CostsRootIn { get; set; }

    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }

    /// <summary>二次报销金额</summary>
    public decimal TwiceApplyCost { get; set; }
}
