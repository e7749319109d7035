/*
 * Registers the five reimbursement clients as scoped services, a named "reimb" HttpClient with the
 * given base address, and an event publisher. The caller can also register the services
 * themselves, and that decides whether the clients run locally.
 */
using Furion.EventBus;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Rendanix.Reimbursement.Client;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>报销服务客户端注册</summary>
public static class ReimbursementClientServiceCollectionExtensions
{
    /// <summary>注册五个报销客户端、名为 reimb 的 HttpClient 和事件发布者</summary>
    public static IServiceCollection AddReimbursementClient(this IServiceCollection services, Uri? baseAddress = null)
    {
        services.AddScoped<IApplyProjectClient, ApplyProjectClient>();
        services.AddScoped<IApplyUserClient, ApplyUserClient>();
        services.AddScoped<ICostApplyOrderClient, CostApplyOrderClient>();
        services.AddScoped<ICostApplyOrderDetailClient, CostApplyOrderDetailClient>();
        services.AddScoped<ICostApplyOrderStatusLogClient, CostApplyOrderStatusLogClient>();
        // baseAddress is null when the caller is in process.
        services.AddHttpClient("reimb", client => client.BaseAddress = baseAddress);
        // TryAdd keeps any IEventPublisher registered earlier, so this default applies only when
        // none exists.
        services.TryAddSingleton<IEventPublisher, EventPublisher>();
        return services;
    }
}
