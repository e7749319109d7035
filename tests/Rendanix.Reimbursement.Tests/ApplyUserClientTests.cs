/*
 * Tests the reimbursement-target client against a fresh in-process SQLite database. Each test
 * seeds rows through SetAsync, then checks keyword queries, whole-row saves, single-field setters,
 * batch sync, delete and the short id-and-name list. The assertions rely on ids being handed out
 * as 1, 2, 3 in seeding order.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>报销对象客户端（进程内）</summary>
public class ApplyUserClientTests : InProcessTests
{
    /// <summary>
    /// Inserts one row per name, in the given order, with no Id so that each call creates a new
    /// row. It returns the same client for the test to read back through.
    /// </summary>
    private async Task<IApplyUserClient> SeedAsync(params string[] names)
    {
        var client = Client<IApplyUserClient>();
        foreach (var name in names) await client.SetAsync(new() { Name = name, ConcernLevel = 1 });
        return client;
    }

    [Fact]
    public async Task FindFiltersByKeyword()
    {
        var client = await SeedAsync("张三", "李四", "张五");

        // Keyword "张" keeps 张三 and 张五 in insertion order and drops 李四.
        Assert.Equal(["张三", "张五"], (await client.GetListAsync(new() { Keyword = "张" })).Select(item => item.Name));
        var page = await client.PageAsync(new() { Keyword = "李" });
        Assert.Equal((1, "李四"), (page.TotalCount, Assert.Single(page.Items).Name));
        // Id 3 is the third seeded name, so this check also pins the id order.
        Assert.Equal("张五", (await client.GetAsync(new() { Id = 3 }))!.Name);
    }

    [Fact]
    public async Task SaveStoresEveryField()
    {
        var client = await SeedAsync("张三");

        Assert.True(await client.SetAsync(new() { Id = 1, Name = "张三丰", ConcernLevel = 3 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Status is never set in either request, yet it is expected to be 1 after the insert and
        // after the update.
        Assert.Equal(("张三丰", 3, 1), (saved.Name, saved.ConcernLevel, saved.Status));
    }

    [Fact]
    public async Task SettersChangeOneField()
    {
        var client = await SeedAsync("张三");

        Assert.True(await client.SetConcernLevelAsync(new() { Id = 1, ConcernLevel = 5 }));
        Assert.True(await client.SetStatusAsync(new() { Id = 1, Status = 0 }));
        var saved = (await client.GetAsync(new() { Id = 1 }))!;
        // Each setter touches only its own field, and the seeded name survives both calls.
        Assert.Equal(("张三", 5, 0), (saved.Name, saved.ConcernLevel, saved.Status));
    }

    [Fact]
    public async Task SyncUpsertsEveryItem()
    {
        var client = await SeedAsync("张三");

        // The item with Id 1 updates the existing row. The item without an Id is inserted as a new
        // row after it.
        Assert.True(await client.SyncAsync(new() { Items = [new() { Id = 1, Name = "张三丰" }, new() { Name = "李四" }] }));
        Assert.Equal(["张三丰", "李四"], (await client.GetListAsync(new())).Select(item => item.Name));
    }

    [Fact]
    public async Task DeleteRemovesRow()
    {
        var client = await SeedAsync("张三");

        Assert.True(await client.DeleteAsync(new() { Id = 1 }));
        Assert.Empty(await client.GetListAsync(new()));
    }

    [Fact]
    public async Task GetSimplesTakesFirstCountByKeywordOrAll()
    {
        var client = await SeedAsync("张三", "李四", "张五", "张六");

        // With keyword "张" and count 2, only the first two matches by id come back (ids 1 and 3),
        // and 张六 is cut off by the count.
        Assert.Equal([(1L, "张三"), (3L, "张五")], (await client.GetSimplesAsync("张", 2)).Select(item => (item.Id, item.Name)));
        // With no arguments, all four seeded rows are returned.
        Assert.Equal(4, (await client.GetSimplesAsync()).Count());
    }
}
