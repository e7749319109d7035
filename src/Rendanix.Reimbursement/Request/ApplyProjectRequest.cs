using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Request;

/// <summary>报销项目信息列表查询请求参数</summary>
public class ListApplyProjectRequest
{
    /// <summary>名称关键字</summary>
    public string? Keyword { get; set; }
}

/// <summary>分页报销项目信息列表查询请求参数</summary>
public class PageApplyProjectRequest : ListApplyProjectRequest
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>每页条数</summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>报销项目信息主键请求参数</summary>
public class KeyApplyProjectRequest : KeyRequest;

/// <summary>设置报销项目信息请求参数</summary>
public class SetApplyProjectRequest : KeyRequest
{
    /// <summary>名称</summary>
    public string Name { get; set; } = "";
}
