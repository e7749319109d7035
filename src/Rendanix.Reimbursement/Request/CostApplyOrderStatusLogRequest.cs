using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Request;

/// <summary>费用报销订单状态更改日志记录信息列表查询请求参数</summary>
public class ListCostApplyOrderStatusLogRequest
{
    /// <summary>订单主键</summary>
    public long? OrderId { get; set; }
}

/// <summary>分页费用报销订单状态更改日志记录信息列表查询请求参数</summary>
public class PageCostApplyOrderStatusLogRequest : ListCostApplyOrderStatusLogRequest
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>每页条数</summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>费用报销订单状态更改日志记录信息主键请求参数</summary>
public class KeyCostApplyOrderStatusLogRequest : KeyRequest;

/// <summary>设置费用报销订单状态更改日志记录信息请求参数</summary>
public class SetCostApplyOrderStatusLogRequest : KeyRequest
{
    /// <summary>订单主键</summary>
    public long OrderId { get; set; }

    /// <summary>变化前状态</summary>
    public int BeforOrderStatus { get; set; }

    /// <summary>报销单流程状态</summary>
    public int OrderStatus { get; set; }
}
