namespace Rendanix.Model.Request;

/// <summary>主键请求</summary>
public class KeyRequest
{
    /// <summary>主键</summary>
    public long Id { get; set; }
}

/// <summary>批量同步请求</summary>
public class SyncRequest<T>
{
    /// <summary>同步项</summary>
    public List<T> Items { get; set; } = [];
}

/// <summary>设置启/禁用状态请求</summary>
public class SetStatusRequest : KeyRequest
{
    /// <summary>状态：1 启用，0 禁用</summary>
    public int Status { get; set; }
}

/// <summary>设置性别请求</summary>
public class SetGenderRequest : KeyRequest
{
    /// <summary>性别</summary>
    public int Gender { get; set; }
}

/// <summary>设置关注级别请求</summary>
public class SetConcernLevelRequest : KeyRequest
{
    /// <summary>关注级别</summary>
    public int ConcernLevel { get; set; }
}
