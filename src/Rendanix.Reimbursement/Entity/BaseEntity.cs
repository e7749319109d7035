namespace Rendanix.Reimbursement.Entity;

/// <summary>实体基类</summary>
public abstract class BaseEntity
{
    /// <summary>主键</summary>
    public long Id { get; set; }

    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; } = 1;
}
