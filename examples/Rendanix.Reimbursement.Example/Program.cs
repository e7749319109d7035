/*
 * Runs one reimbursement order end to end through the client interfaces and prints each result.
 * With no arguments it registers the services in process over the SQLite file as well as the
 * clients, so every client call goes straight to a service. With a URL argument it registers only
 * the clients, so calls go over HTTP to that address. The order of calls matters: the project,
 * user, order and details must exist before the ratios, the refresh, the status change and the
 * queries that read them back.
 */
using Furion.EventBus;
using Microsoft.Extensions.DependencyInjection;
using Rendanix.Reimbursement;
using Rendanix.Reimbursement.Client;

// 客户端示例：无参数时进程内（SQLite 文件 example.db），有 URL 参数时访问该 reimb 服务
var services = new ServiceCollection();
// In process, AddReimbursementClient gets no Uri, so the "reimb" HttpClient has a null base
// address, which is never used because the services resolve locally.
if (args.Length == 0) services.AddReimbursement("Data Source=example.db").AddReimbursementClient();
else services.AddReimbursementClient(new Uri(args[0]));
using var provider = services.BuildServiceProvider();
// The clients and the DbContext are registered as scoped, so they are resolved from this scope and
// disposed with it.
using var scope = provider.CreateScope();
// In remote mode no ReimbursementDbContext is registered, so GetService returns null and schema
// creation is skipped.
scope.ServiceProvider.GetService<ReimbursementDbContext>()?.Database.EnsureCreated();
var projects = scope.ServiceProvider.GetRequiredService<IApplyProjectClient>();
var users = scope.ServiceProvider.GetRequiredService<IApplyUserClient>();
var orders = scope.ServiceProvider.GetRequiredService<ICostApplyOrderClient>();
var details = scope.ServiceProvider.GetRequiredService<ICostApplyOrderDetailClient>();
var logs = scope.ServiceProvider.GetRequiredService<ICostApplyOrderStatusLogClient>();

// 一张报销单：项目、报销对象、订单及两条明细，比例、重算二次报销金额、改状态并记日志
Console.WriteLine($"project: {await projects.SetAsync(new() { Id = 1, Name = "门诊检查费" })}");
Console.WriteLine($"user: {await users.SetAsync(new() { Id = 1, Name = "张三", ConcernLevel = 1 })}");
Console.WriteLine($"order: {await orders.SetAsync(new() { Id = 1, ApplyUserId = 1, Gender = 1, CostsRootIn = 1, OrderStatus = 1 })}");
Console.WriteLine($"details: {await details.SetAsync(new() { Id = 1, OrderId = 1, ApplyProjectId = 1, Cost = 200m })}, {await details.SetAsync(new() { Id = 2, OrderId = 1, ApplyProjectId = 1, Cost = 80m })}");
Console.WriteLine($"ratios: {await details.SetTwiceRatioAsync(new() { Id = 1, TwiceRatio = 0.5m })}, {await details.SetTwiceRatioAsync(new() { Id = 2, TwiceRatio = 0.25m })}");
// The refresh sums each detail's Cost × TwiceRatio, so details with ratios 0.5 and 0.25 give 200 ×
// 0.5 + 80 × 0.25 = 120.
Console.WriteLine($"refresh: {await orders.RefreshTwiceApplyCostAsync(1)}");
// The status change and its log entry are two separate writes, so each one saves on its own.
Console.WriteLine($"status: {await orders.SetOrderStatusAsync(new() { Id = 1, OrderStatus = 2 })}, log: {await logs.SetAsync(new() { Id = 1, OrderId = 1, BeforOrderStatus = 1, OrderStatus = 2 })}");
var page = await orders.PageAsync(new() { ApplyUserId = 1 });
Console.WriteLine($"page: {page.TotalCount} order(s): {string.Join(", ", page.Items.Select(item => $"#{item.Id} status {item.OrderStatus}"))}");
// GetAsync returns null for a missing id, and the `!` asserts that order 1 exists, since it was
// written above.
var order = (await orders.GetAsync(new() { Id = 1 }))!;
Console.WriteLine($"get: #{order.Id} user {order.ApplyUserId} status {order.OrderStatus} twice apply cost {order.TwiceApplyCost}");
// Events are recorded only by writes that found neither a local service nor a remote route in
// BaseClient.SetAsync.
if (scope.ServiceProvider.GetRequiredService<IEventPublisher>() is EventPublisher { Events.Count: > 0 } publisher)
    Console.WriteLine($"published (no route): {string.Join(", ", publisher.Events.Select(published => published.EventId))}");
