/*
 * Serves the reimbursement services over HTTP: it registers them against the "Reimbursement"
 * connection string, creates the schema, then maps routes. The five Map calls give every record
 * type the same six routes, and the explicit lines add the single-field setters and the user
 * lookup. Each handler passes its bound request and the request's cancellation token to a service.
 * Read then puts a query result in Response<T>.Data, and Write turns a bool into Code 200 or 400.
 */
using Rendanix.Model;
using Rendanix.Model.Request;
using Rendanix.Reimbursement;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;
using Rendanix.Reimbursement.Service;

// 报销服务 reimb：客户端经 HTTP 调用的每条路由
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddReimbursement(builder.Configuration.GetConnectionString("Reimbursement")!);
var app = builder.Build();
// EnsureCreated builds the database and tables only when they are absent and does not alter an
// existing database, so entity changes do not reach an old one. The scope is disposed straight
// after, releasing the context before serving starts.
using (var scope = app.Services.CreateScope()) scope.ServiceProvider.GetRequiredService<ReimbursementDbContext>().Database.EnsureCreated();

// The lambda returns its argument unchanged. Its parameter type fixes TService, and the interface
// it converts to supplies the other six type arguments, so "applyProject" yields
// applyProject/page, /list, /get, /set, /setStatus and /delete.
Map("applyProject", (IApplyProjectService service) => service);
Map("applyUser", (IApplyUserService service) => service);
Map("costApplyOrder", (ICostApplyOrderService service) => service);
Map("costApplyOrderDetail", (ICostApplyOrderDetailService service) => service);
Map("costApplyOrderStatusLog", (ICostApplyOrderStatusLogService service) => service);
app.MapPost("applyUser/setConcernLevel", (SetConcernLevelRequest request, IApplyUserService service, CancellationToken cancellationToken) => Write(service.SetConcernLevelAsync(request, cancellationToken)));
// keyword and count come from the query string. A missing keyword becomes an empty string and a
// missing count becomes 10, so GET applyUser/simples?keyword=a returns at most ten matches.
app.MapGet("applyUser/simples", (IApplyUserService service, CancellationToken cancellationToken, string? keyword, int count = 10) => Read(service.GetSimplesAsync(keyword ?? "", count, cancellationToken)));
app.MapPost("costApplyOrder/setGender", (SetGenderRequest request, ICostApplyOrderService service, CancellationToken cancellationToken) => Write(service.SetGenderAsync(request, cancellationToken)));
app.MapPost("costApplyOrder/setCostsRootIn", (SetCostsRootInRequest request, ICostApplyOrderService service, CancellationToken cancellationToken) => Write(service.SetCostsRootInAsync(request, cancellationToken)));
app.MapPost("costApplyOrder/setOrderStatus", (SetOrderStatusRequest request, ICostApplyOrderService service, CancellationToken cancellationToken) => Write(service.SetOrderStatusAsync(request, cancellationToken)));
app.MapPost("costApplyOrderDetail/setMedicareType", (SetMedicareTypeRequest request, ICostApplyOrderDetailService service, CancellationToken cancellationToken) => Write(service.SetMedicareTypeAsync(request, cancellationToken)));
app.MapPost("costApplyOrderDetail/setCostsRootIn", (SetCostsRootInRequest request, ICostApplyOrderDetailService service, CancellationToken cancellationToken) => Write(service.SetCostsRootInAsync(request, cancellationToken)));
app.MapPost("costApplyOrderDetail/setTwiceRatio", (SetTwiceRatioRequest request, ICostApplyOrderDetailService service, CancellationToken cancellationToken) => Write(service.SetTwiceRatioAsync(request, cancellationToken)));
// This route takes the same SetOrderStatusRequest as the next one, but the service writes its
// OrderStatus into the log's BeforOrderStatus field.
app.MapPost("costApplyOrderStatusLog/setBeforOrderStatus", (SetOrderStatusRequest request, ICostApplyOrderStatusLogService service, CancellationToken cancellationToken) => Write(service.SetBeforOrderStatusAsync(request, cancellationToken)));
app.MapPost("costApplyOrderStatusLog/setOrderStatus", (SetOrderStatusRequest request, ICostApplyOrderStatusLogService service, CancellationToken cancellationToken) => Write(service.SetOrderStatusAsync(request, cancellationToken)));
app.Run();

// 五类记录共有的路由：GET page/list/get 从查询串读请求，POST set/setStatus 从 JSON 正文读，DELETE delete 从查询串读；
// asBase 只用来推断服务接口的类型参数
void Map<TService, TItemResponse, TResponse, TPageRequest, TListRequest, TKeyRequest, TSetRequest>(string name,
    Func<TService, IBaseService<TItemResponse, TResponse, TPageRequest, TListRequest, TKeyRequest, TSetRequest>> asBase) where TResponse : class
{
    // [AsParameters] fills the request's properties from the query string, e.g.
    // ?Keyword=x&PageIndex=2&PageSize=1.
    app.MapGet($"{name}/page", ([AsParameters] TPageRequest request, TService service, CancellationToken cancellationToken) => Read(asBase(service).PageAsync(request, cancellationToken)));
    app.MapGet($"{name}/list", ([AsParameters] TListRequest request, TService service, CancellationToken cancellationToken) => Read(asBase(service).GetListAsync(request, cancellationToken)));
    app.MapGet($"{name}/get", ([AsParameters] TKeyRequest request, TService service, CancellationToken cancellationToken) => Read(asBase(service).GetAsync(request, cancellationToken)));
    app.MapPost($"{name}/set", (TSetRequest request, TService service, CancellationToken cancellationToken) => Write(asBase(service).SetAsync(request, cancellationToken)));
    app.MapPost($"{name}/setStatus", (SetStatusRequest request, TService service, CancellationToken cancellationToken) => Write(asBase(service).SetStatusAsync(request, cancellationToken)));
    app.MapDelete($"{name}/delete", ([AsParameters] TKeyRequest request, TService service, CancellationToken cancellationToken) => Write(asBase(service).DeleteAsync(request, cancellationToken)));
}

// 读：Response<T> { Data }；写：服务返回 true 时 Code 200，否则 Code 400
static async Task<Response<T>> Read<T>(Task<T> task) => new() { Data = await task };

// Both outcomes are sent with HTTP status 200. Only the Code in the body, 200 by default or 400
// with the "记录不存在" message, tells success from failure, and Succeeded reads that Code.
static async Task<Response> Write(Task<bool> task) => await task ? new() : new() { Code = StatusCodes.Status400BadRequest, Message = "记录不存在" };
