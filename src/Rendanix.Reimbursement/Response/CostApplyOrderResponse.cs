namespace Rendanix.Reimbursement.Response;

/// <summary>费用报销订单信息列表项</summary>
public class CostApplyOrderItemResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }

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

/// <summary>费用报销订单信息</summary>
public class CostApplyOrderResponse : CostApplyOrderItemResponse;
