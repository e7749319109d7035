namespace Rendanix.Reimbursement.Response;

/// <summary>报销项目信息列表项</summary>
public class ApplyProjectItemResponse
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }

    /// <summary>名称</summary>
    public string Name { get; set; } = "";
}

/// <summary>报销项目信息</summary>
public class ApplyProjectResponse : ApplyProjectItemResponse;
