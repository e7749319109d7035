/*
 * Runs the reimbursement web service in memory on its own SQLite file and points an HTTP-mode
 * client at it. Client calls therefore travel as requests through the service's routes and back.
 * Seeding can bypass HTTP by resolving the service from the server's own container.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Rendanix.Reimbursement.Service;

namespace Rendanix.Reimbursement.Tests;

/// <summary>客户端经 HTTP 访问进程内启动的 reimb 服务</summary>
public class RemoteClientTests : IDisposable
{
    private readonly string path = Path.Combine(Path.GetTempPath(), $"reimb-{Guid.NewGuid():N}.db");
    private readonly WebApplicationFactory<Program> server;
    private readonly ServiceProvider provider;

    public RemoteClientTests()
    {
        // Overrides the service's connection string so the in-memory server uses this test's file.
        server = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:Reimbursement", $"Data Source={path};Pooling=false"));
        // Reading server.Server starts the test host, and its base address puts the client
        // registrations in HTTP mode.
        var services = new ServiceCollection().AddReimbursementClient(server.Server.BaseAddress);
        // The named "reimb" client gets the test server's handler, so its requests reach the
        // in-memory server without a network socket.
        services.AddHttpClient("reimb").ConfigurePrimaryHttpMessageHandler(() => server.Server.CreateHandler());
        provider = services.BuildServiceProvider();
    }

    private T Client<T>() where T : notnull => provider.GetRequiredService<T>();

    [Fact]
    public async Task PageIsReadFromTheServerAndUnwrapped()
    {
        // These writes go straight to the server-side service, not through HTTP.
        using (var scope = server.Services.CreateScope())
            await scope.ServiceProvider.GetRequiredService<IApplyProjectService>().SyncAsync(new() { Items = [new() { Name = "挂号费" }, new() { Name = "药品" }, new() { Name = "检查费" }] });

        var page = await Client<IApplyProjectClient>().PageAsync(new() { Keyword = "费", PageIndex = 2, PageSize = 1 });
        // "费" matches 挂号费 and 检查费, so the total is 2, and page 2 of size 1 holds the second match.
        Assert.Equal((2, 2, 1, "检查费"), (page.TotalCount, page.PageIndex, page.PageSize, Assert.Single(page.Items).Name));
    }

    [Fact]
    public async Task WriteReachesTheServerAndTheNextReadShowsIt()
    {
        var client = Client<ICostApplyOrderDetailClient>();
        Assert.True(await client.SetAsync(new() { OrderId = 3, Cost = 12.5m, TwiceRatio = 0.5m }));
        Assert.True(await client.SetTwiceRatioAsync(new() { Id = 1, TwiceRatio = 0.75m }));

        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Shows that both the create and the later ratio change reached the server's database.
        Assert.Equal((3L, 12.5m, 0.75m), (saved.OrderId, saved.Cost, saved.TwiceRatio));
    }

    [Fact]
    public async Task FailedWriteOnUnknownIdGivesFalse()
    {
        // Id 99 does not exist, and the failed write comes back to the client as false.
        Assert.False(await Client<IApplyUserClient>().SetConcernLevelAsync(new() { Id = 99, ConcernLevel = 2 }));
    }

    public void Dispose()
    {
        // The client provider goes first, then the server, then the file.
        provider.Dispose();
        server.Dispose();
        File.Delete(path);
    }
}
