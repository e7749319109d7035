using Rendanix.Model.Request;

namespace Rendanix.Reimbursement.Request;

/// <summary>报销对象信息列表查询请求参数</summary>
public class ListApplyUserRequest
{
    /// <summary>姓名关键字</summary>
    public string? Keyword { get; set; }
}

/// <summary>分页报销对象信息列表查询请求参数</summary>
public class PageApplyUserRequest : ListApplyUserRequest
{
    /// <summary>页码</summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>每页条数</summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>报销对象信息主键请求参数</summary>
public class KeyApplyUserRequest : KeyRequest;

/// <summary>设置报销对象信息请求参数</summary>
public class SetApplyUserRequest : KeyRequest
{
    /// <summary>姓名</summary>
    public string Name { get; set; } = "";

    /// <summary>关注级别</summary>
    public int ConcernLevel { get; set; }
}
