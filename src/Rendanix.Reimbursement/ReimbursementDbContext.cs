using Microsoft.EntityFrameworkCore;
using Rendanix.Reimbursement.Entity;

namespace Rendanix.Reimbursement;

/// <summary>报销数据上下文</summary>
public class ReimbursementDbContext(DbContextOptions<ReimbursementDbContext> options) : DbContext(options)
{
    /// <summary>报销项目</summary>
    public DbSet<ApplyProject> ApplyProjects => Set<ApplyProject>();

    /// <summary>报销对象</summary>
    public DbSet<ApplyUser> ApplyUsers => Set<ApplyUser>();

    /// <summary>费用报销订单</summary>
    public DbSet<CostApplyOrder> CostApplyOrders => Set<CostApplyOrder>();

    /// <summary>费用报销订单费用明细</summary>
    public DbSet<CostApplyOrderDetail> CostApplyOrderDetails => Set<CostApplyOrderDetail>();

    /// <summary>费用报销订单状态更改日志</summary>
    public DbSet<CostApplyOrderStatusLog> CostApplyOrderStatusLogs => Set<CostApplyOrderStatusLog>();
}
