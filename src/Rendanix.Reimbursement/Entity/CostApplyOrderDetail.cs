namespace Rendanix.Reimbursement.Entity;

/// <summary>费用报销订单费用明细</summary>
public class CostApplyOrderDetail : BaseEntity
{
    /// <summary>订单主键</summary>
    public long OrderId { get; set; }

    /// <summary>报销项目主键</summary>
    public long ApplyProjectId { get; set; }

    /// <summary>费用</summary>
    public decimal Cost { get; set; }

    /// <summary>医保类型</summary>
    public int MedicareType { get; set; }

    /// <summary>费用来源</summary>
    public int CostsRootIn { get; set; }

    /// <summary>二次报销比例</summary>
    public decimal TwiceRatio { get; set; }
}
