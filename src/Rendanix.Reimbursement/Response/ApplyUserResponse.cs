namespace Rendanix.Reimbursement.Response;

/// <summary>报销对象信息列表项</summary>
public class ApplyUserItemResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }

    /// <summary>姓名</summary>
    public string Name { get; set; } = "";

    /// <summary>关注级别</summary>
    public int ConcernLevel { get; set; }
}

/// <summary>报销对象信息</summary>
public class ApplyUserResponse : ApplyUserItemResponse;

/// <summary>报销对象简要信息</summary>
public class SimpleApplyUserResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>姓名</summary>
    public string Name { get; set; } = "";
}
