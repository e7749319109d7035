namespace Rendanix.Reimbursement.Entity;

/// <summary>报销对象</summary>
public class ApplyUser : BaseEntity
{
    /// <summary>姓名</summary>
    public string Name { get; set; } = "";

    /// <summary>关注级别</summary>
    public int ConcernLevel { get; set; }
}
