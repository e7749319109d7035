namespace Rendanix.Reimbursement.Entity;

/// <summary>报销项目</summary>
public class ApplyProject : BaseEntity
{
    /// <summary>名称</summary>
    public string Name { get; set; } = "";
}
