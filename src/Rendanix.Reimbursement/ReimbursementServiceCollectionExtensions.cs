/*
 * Registers the SQLite-backed reimbursement context and the five entity services as scoped. All
 * services in one scope therefore share one context, and their saves see each other's tracked
 * changes.
 */
using Microsoft.EntityFrameworkCore;
using Rendanix.Reimbursement;
using Rendanix.Reimbursement.Service;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>报销服务注册</summary>
public static class ReimbursementServiceCollectionExtensions
{
    /// <summary>注册 SQLite 数据上下文和五个报销服务</summary>
    public static IServiceCollection AddReimbursement(this IServiceCollection services, string connectionString)
    {
        // AddDbContext registers ReimbursementDbContext as scoped and opens SQLite with the given
        // connection string.
        services.AddDbContext<ReimbursementDbContext>(options => options.UseSqlite(connectionString));
        services.AddScoped<IApplyProjectService, ApplyProjectService>();
        services.AddScoped<IApplyUserService, ApplyUserService>();
        services.AddScoped<ICostApplyOrderService, CostApplyOrderService>();
        services.AddScoped<ICostApplyOrderDetailService, CostApplyOrderDetailService>();
        services.AddScoped<ICostApplyOrderStatusLogService, CostApplyOrderStatusLogService>();
        return services;
    }
}
