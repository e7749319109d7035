namespace Rendanix.Model;

/// <summary>接口响应</summary>
public class Response
{
    /// <summary>状态码，200 为成功</summary>
    public int Code { get; set; } = 200;

    /// <summary>消息</summary>
    public string? Message { get; set; }

    /// <summary>是否成功</summary>
    public bool Succeeded => Code == 200;
}

/// <summary>带数据的接口响应</summary>
public class Response<T> : Response
{
    /// <summary>数据</summary>
    public T? Data { get; set; }
}
