/*
 * Tests the cost-detail client in-process. Each detail row is seeded for a given order id with a
 * fixed project, cost 10, type values and ratio 0.5. The tests then check filtering by order,
 * whole-row save, per-field setters, sync and delete, with ids expected as 1, 2, 3 in seeding
 * order.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>费用报销订单费用明细客户端（进程内）</summary>
public class CostApplyOrderDetailClientTests : InProcessTests
{
    private async Task<ICostApplyOrderDetailClient> SeedAsync(params long[] orderIds)
    {
        var client = Client<ICostApplyOrderDetailClient>();
        foreach (var orderId in orderIds) await client.SetAsync(new() { OrderId = orderId, ApplyProjectId = 1, Cost = 10m, MedicareType = 1, CostsRootIn = 1, TwiceRatio = 0.5m });
        return client;
    }

    [Fact]
    public async Task FindFiltersByOrder()
    {
        // Order 1 gets details 1 and 3, and order 2 gets detail 2.
        var client = await SeedAsync(1, 2, 1);

        Assert.Equal([1L, 3L], (await client.GetListAsync(new() { OrderId = 1 })).Select(item => item.Id));
        var page = await client.PageAsync(new() { OrderId = 2 });
        Assert.Equal((1, 2L), (page.TotalCount, Assert.Single(page.Items).Id));
        Assert.Equal(2, (await client.GetAsync(new() { Id = 2 }))!.OrderId);
    }

    [Fact]
    public async Task SaveStoresEveryField()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.SetAsync(new() { Id = 1, OrderId = 2, ApplyProjectId = 3, Cost = 12.5m, MedicareType = 4, CostsRootIn = 5, TwiceRatio = 0.8m }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // The save replaces every field, including the owning order id. Status is not in the
        // request and stays 1.
        Assert.Equal((2L, 3L, 12.5m, 4, 5, 0.8m, 1), (saved.OrderId, saved.ApplyProjectId, saved.Cost, saved.MedicareType, saved.CostsRootIn, saved.TwiceRatio, saved.Status));
    }

    [Fact]
    public async Task SettersChangeOneField()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.SetMedicareTypeAsync(new() { Id = 1, MedicareType = 4 }));
        Assert.True(await client.SetCostsRootInAsync(new() { Id = 1, CostsRootIn = 5 }));
        Assert.True(await client.SetTwiceRatioAsync(new() { Id = 1, TwiceRatio = 0.8m }));
        Assert.True(await client.SetStatusAsync(new() { Id = 1, Status = 0 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Cost gets no setter call and keeps its seeded 10.
        Assert.Equal((10m, 4, 5, 0.8m, 0), (saved.Cost, saved.MedicareType, saved.CostsRootIn, saved.TwiceRatio, saved.Status));
    }

    [Fact]
    public async Task SyncUpsertsEveryItem()
    {
        var client = await SeedAsync(1);

        // Id 1 updates the seeded row's cost to 20. The second item has no Id and is added as a
        // new detail of order 1, so the list reads 20 then 30.
        Assert.True(await client.SyncAsync(new() { Items = [new() { Id = 1, OrderId = 1, Cost = 20m }, new() { OrderId = 1, Cost = 30m }] }));
        Assert.Equal([20m, 30m], (await client.GetListAsync(new() { OrderId = 1 })).Select(item => item.Cost));
    }

    [Fact]
    public async Task DeleteRemovesRow()
    {
        var client = await SeedAsync(1);

        Assert.True(await client.DeleteAsync(new() { Id = 1 }));
        Assert.Empty(await client.GetListAsync(new()));
    }
}
