namespace Rendanix.Reimbursement.Response;

/// <summary>费用报销订单费用明细信息列表项</summary>
public class CostApplyOrderDetailItemResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }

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

/// <summary>费用报销订单费用明细信息</summary>
public class CostApplyOrderDetailResponse : CostApplyOrderDetailItemResponse;
