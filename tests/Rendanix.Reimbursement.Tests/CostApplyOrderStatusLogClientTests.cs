/*
 * Tests the order status-change log client in-process. Log rows are seeded per order id with
 * before-status 1 and after-status 2. The tests then check order filtering, whole-row save, each
 * status setter, sync and delete, with ids following seeding order from 1.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>费用报销订单状态更改日志客户端（进程内）</summary>
public class CostApplyOrderStatusLogClientTests : InProcessTests
{
    private async Task<ICostApplyOrderStatusLogClient> SeedAsync(params long[] orderIds)
    {
        var client = Client<ICostApplyOrderStatusLogClient>();
        foreach (var orderId in orderIds) await client.SetAsync(new() { OrderId = orderId, BeforOrderStatus = 1, OrderStatus = 2 });
        return client;
    }

    [Fact]
    public async Task FindFiltersByOrder()
    {
        var client = await SeedAsync(1, 2, 1);

        // Order 1 has logs 1 and 3, and order 2 has log 2.
        Assert.Equal([1L, 3L], (await client.GetListAsync(new() { OrderId = 1 }))!.Select(item => item.Id));
        var page = (await client.PageAsync(new() { OrderId = 2 }))!;
        Assert.Equal((1, 2L), (page.TotalCount, Assert.Single(page.Items).Id));
        Assert.Equal(2, (await client.GetAsync(new() { Id = 2 }))!.OrderId);
    }

    [Fact]
    public async Task SaveStoresEveryField()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.SetAsync(new() { Id = 1, OrderId = 2, BeforOrderStatus = 3, OrderStatus = 4 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Status is absent from the request and is expected to stay 1.
        Assert.Equal((2L, 3, 4, 1), (saved.OrderId, saved.BeforOrderStatus, saved.OrderStatus, saved.Status));
    }

    [Fact]
    public async Task SettersChangeOneField()
    {
        var client = await SeedAsync(1);

        // This setter's request carries the new value in its OrderStatus property, and the
        // assertion below expects it to appear in BeforOrderStatus.
        Assert.True(await client.SetBeforOrderStatusAsync(new() { Id = 1, OrderStatus = 3 }));
        Assert.True(await client.SetOrderStatusAsync(new() { Id = 1, OrderStatus = 4 }));
        Assert.True(await client.SetStatusAsync(new() { Id = 1, Status = 0 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        Assert.Equal((3, 4, 0), (saved.BeforOrderStatus, saved.OrderStatus, saved.Status));
    }

    [Fact]
    public async Task SyncUpsertsEveryItem()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.SyncAsync(new() { Items = [new() { Id = 1, OrderId = 1, OrderStatus = 5 }, new() { OrderId = 1, OrderStatus = 6 }] }));
        // The first item updates log 1 to 5, and the second is inserted as a new log with 6,
        // giving 5 then 6 in id order.
        Assert.Equal([5, 6], (await client.GetListAsync(new()))!.Select(item => item.OrderStatus));
    }

    [Fact]
    public async Task DeleteRemovesRow()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.DeleteAsync(new() { Id = 1 }));
        Assert.Empty((await client.GetListAsync(new()))!);
    }
}
