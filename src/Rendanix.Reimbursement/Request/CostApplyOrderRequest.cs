using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Request;

/// <summary>费用报销订单信息列表查询请求参数</summary>
public class ListCostApplyOrderRequest
{
    /// <summary>报销对象主键</summary>
    public long? ApplyUserId { get; set; }
}

/// <summary>分页费用报销订单信息列表查询请求参数</summary>
public class PageCostApplyOrderRequest : ListCostApplyOrderRequest
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>每页条数</summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>费用报销订单信息主键请求参数</summary>
public class KeyCostApplyOrderRequest : KeyRequest;

/// <summary>设置费用报销订单信息请求参数</summary>
public class SetCostApplyOrderRequest : KeyRequest
{
    /// <summary>报销对象主键</summary>
    public long ApplyUserId { get; set; }

    /// <summary>性别</summary>
    public int Gender { get; set; }

    /// <summary>费用来源</summary>
    public int CostsRootIn { get; set; }

    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }
}

/// <summary>设置报销单流程状态请求参数</summary>
public class SetOrderStatusRequest : KeyRequest
{
    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }
}

/// <summary>设置费用来源请求参数</summary>
public class SetCostsRootInRequest : KeyRequest
{
    /// <summary>费用来源</summary>
    public int CostsRootIn { get; set; }
}
