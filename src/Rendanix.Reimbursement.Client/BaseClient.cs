/*
 * Lets one client class reach a service either in process or over HTTP. Each call first tries to
 * resolve TService from the container and runs the local delegate if it can. Otherwise reads call
 * the remote delegate with the named HttpClient's base address. Writes either go to a remote
 * delegate, when one is given, or are published as an event. SendAsAsync is the HTTP helper that
 * the remote delegates can use to build the query string, body, headers and cookies.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;

namespace Rendanix.Service;

/// <summary>服务访问客户端基类：容器中有服务时进程内调用，否则经 HTTP 访问远程服务，无路由的写操作发布到事件总线</summary>
public abstract class BaseClient<TService>(IServiceProvider provider, string serviceName) where TService : class
{
    /// <summary>读取：进程内或远程，远程失败时抛出 InvalidOperationException</summary>
    protected async Task<T?> GetAsync<T>(Func<TService, Task<T>> local, Func<Uri?, Task<Response<T>?>> remote)
    {
        // The local path is taken exactly when TService is registered, which is the case when
        // AddReimbursement has been called.
        if (provider.GetService<TService>() is { } service) return await local(service);
        var response = await remote(HttpClient.BaseAddress);
        // A null response and a response with Succeeded false both throw; the message may be null
        // when there was no response.
        if (response is not { Succeeded: true }) throw new InvalidOperationException(response?.Message);
        return response.Data;
    }

    /// <summary>写入：进程内、远程，或发布事件</summary>
    protected async Task<bool> SetAsync(Func<TService, Task<bool>> local, Func<IEventPublisher, Task> publish, Func<Uri?, Task<Response?>>? remote = null)
    {
        if (provider.GetService<TService>() is { } service) return await local(service);
        // A null response counts as failure, so this returns false instead of throwing.
        if (remote != null) return (await remote(HttpClient.BaseAddress))?.Succeeded == true;
        // With no local service and no route, the write is only published, and true means
        // "published", not "applied".
        await publish(provider.GetRequiredService<IEventPublisher>());
        return true;
    }

    /// <summary>发送 HTTP 请求并把应答按 JSON 读为 TResponse</summary>
    protected async Task<TResponse?> SendAsAsync<TResponse>(HttpMethod method, string requestUri, object? query = null, object? body = null, IDictionary<string, string>? headers = null, IDictionary<string, string>? cookies = null, string contentType = "application/json", Encoding? encoding = null, CancellationToken cancellationToken = default)
    {
        // Every public property of the query object that has a non-null value becomes a pair,
        // formatted with the invariant culture, so { ApplyUserId = 1, Ratio = 0.5m } gives
        // "?ApplyUserId=1&Ratio=0.5".
        if (query != null)
            requestUri += "?" + string.Join("&", query.GetType().GetProperties()
                .Select(property => (property.Name, Value: property.GetValue(query)))
                .Where(pair => pair.Value != null)
                .Select(pair => $"{Uri.EscapeDataString(pair.Name)}={Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)!)}"));
        using var request = new HttpRequestMessage(method, requestUri);
        // JsonSerializerOptions.Web uses camelCase names, which matches the options
        // ReadFromJsonAsync uses below.
        if (body != null) request.Content = new StringContent(JsonSerializer.Serialize(body, JsonSerializerOptions.Web), encoding ?? Encoding.UTF8, contentType);
        foreach (var (name, value) in headers ?? new Dictionary<string, string>()) request.Headers.TryAddWithoutValidation(name, value);
        // Cookies are joined into a single header, for example "a=1; b=2".
        if (cookies is { Count: > 0 }) request.Headers.Add("Cookie", string.Join("; ", cookies.Select(cookie => $"{cookie.Key}={cookie.Value}")));
        using var response = await HttpClient.SendAsync(request, cancellationToken);
        // A non-2xx status throws HttpRequestException before any body is read.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<TResponse>(JsonSerializerOptions.Web, cancellationToken);
    }

    /// <summary>
    /// A new client is taken from the factory on each access under serviceName, which must match a
    /// registered name such as "reimb".
    /// </summary>
    private HttpClient HttpClient => provider.GetRequiredService<IHttpClientFactory>().CreateClient(serviceName);
}
