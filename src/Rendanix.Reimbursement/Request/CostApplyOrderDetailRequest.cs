using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Request;

/// <summary>费用报销订单费用明细信息列表查询请求参数</summary>
public class ListCostApplyOrderDetailRequest
{
    /// <summary>订单主键</summary>
    public long? OrderId { get; set; }
}

/// <summary>分页费用报销订单费用明细信息列表查询请求参数</summary>
public class PageCostApplyOrderDetailRequest : ListCostApplyOrderDetailRequest
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>每页条数</summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>费用报销订单费用明细信息主键请求参数</summary>
public class KeyCostApplyOrderDetailRequest : KeyRequest;

/// <summary>设置费用报销订单费用明细信息请求参数</summary>
public class SetCostApplyOrderDetailRequest : KeyRequest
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

/// <summary>设置医保类型请求参数</summary>
public class SetMedicareTypeRequest : KeyRequest
{
    /// <summary>医保类型</summary>
    public int MedicareType { get; set; }
}

/// <summary>设置二次报销比例请求参数</summary>
public class SetTwiceRatioRequest : KeyRequest
{
    /// <summary>二次报销比例</summary>
    public decimal TwiceRatio { get; set; }
}
