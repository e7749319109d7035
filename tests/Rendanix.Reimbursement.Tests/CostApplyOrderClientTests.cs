/*
 * Tests the reimbursement-order client in-process by seeding orders per applicant id. It then
 * checks applicant filtering, full saves, per-field setters, sync, delete and the recalculation of
 * an order's twice-apply cost from its detail rows. The refresh test also writes through the
 * detail client, resolved from the same scope and database, so the order client can see those
 * detail rows.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>费用报销订单客户端（进程内）</summary>
public class CostApplyOrderClientTests : InProcessTests
{
    /// <summary>
    /// Creates one order per applicant id, with fixed gender, cost source and order status. Because
    /// the Id is left empty, orders get ids 1, 2, 3 in argument order.
    /// </summary>
    private async Task<ICostApplyOrderClient> SeedAsync(params long[] applyUserIds)
    {
        var client = Client<ICostApplyOrderClient>();
        foreach (var applyUserId in applyUserIds) await client.SetAsync(new() { ApplyUserId = applyUserId, Gender = 1, CostsRootIn = 1, OrderStatus = 1 });
        return client;
    }

    [Fact]
    public async Task FindFiltersByApplyUser()
    {
        // Applicant 7 owns orders 1 and 3, and applicant 8 owns order 2.
        var client = await SeedAsync(7, 8, 7);

        Assert.Equal([1L, 3L], (await client.GetListAsync(new() { ApplyUserId = 7 })).Select(item => item.Id));
        var page = await client.PageAsync(new() { ApplyUserId = 8 });
        Assert.Equal((1, 2L), (page.TotalCount, Assert.Single(page.Items).Id));
        Assert.Equal(8, (await client.GetAsync(new() { Id = 2 }))!.ApplyUserId);
    }

    [Fact]
    public async Task SaveStoresEveryField()
    {
        var client = await SeedAsync(7);

        Assert.True(await client.SetAsync(new() { Id = 1, ApplyUserId = 8, Gender = 2, CostsRootIn = 3, OrderStatus = 4 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Status is not part of the request and is expected to stay 1.
        Assert.Equal((8L, 2, 3, 4, 1), (saved.ApplyUserId, saved.Gender, saved.CostsRootIn, saved.OrderStatus, saved.Status));
    }

    [Fact]
    public async Task SettersChangeOneField()
    {
        var client = await SeedAsync(7);

        Assert.True(await client.SetGenderAsync(new() { Id = 1, Gender = 2 }));
        Assert.True(await client.SetCostsRootInAsync(new() { Id = 1, CostsRootIn = 3 }));
        Assert.True(await client.SetOrderStatusAsync(new() { Id = 1, OrderStatus = 4 }));
        Assert.True(await client.SetStatusAsync(new() { Id = 1, Status = 0 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // ApplyUserId gets no setter call here and keeps its seeded 7, while each setter changes
        // only its own field.
        Assert.Equal((7L, 2, 3, 4, 0), (saved.ApplyUserId, saved.Gender, saved.CostsRootIn, saved.OrderStatus, saved.Status));
    }

    [Fact]
    public async Task SyncUpsertsEveryItem()
    {
        var client = await SeedAsync(7);

        Assert.True(await client.SyncAsync(new() { Items = [new() { Id = 1, ApplyUserId = 9 }, new() { ApplyUserId = 8 }] }));
        Assert.Equal([9L, 8L], (await client.GetListAsync(new())).Select(item => item.ApplyUserId));
    }

    [Fact]
    public async Task DeleteRemovesRow()
    {
        var client = await SeedAsync(7);

        Assert.True(await client.DeleteAsync(new() { Id = 1 }));
        Assert.Empty(await client.GetListAsync(new()));
    }

    [Fact]
    public async Task RefreshTwiceApplyCostSumsCostTimesRatioOfTheOrdersDetails()
    {
        // Seeds orders 1 and 2, both for applicant 7, so the detail rows below point at orders
        // that exist.
        var client = await SeedAsync(7, 7);
        await Client<ICostApplyOrderDetailClient>().SyncAsync(new()
        {
            Items = [new() { OrderId = 1, Cost = 100m, TwiceRatio = 0.5m }, new() { OrderId = 1, Cost = 30m, TwiceRatio = 0.1m }, new() { OrderId = 2, Cost = 1000m, TwiceRatio = 1m }]
        });

        // Order 1's details give 100 × 0.5 + 30 × 0.1 = 50 + 3 = 53. The 1000 × 1 on order 2 must
        // not be counted.
        Assert.True(await client.RefreshTwiceApplyCostAsync(1));
        Assert.Equal(53m, (await client.GetAsync(new() { Id = 1 }))!.TwiceApplyCost);
        // Only orders 1 and 2 exist, so refreshing order 3 reports false.
        Assert.False(await client.RefreshTwiceApplyCostAsync(3));
    }
}
