/*
 * Exercises the project client through the shared service code: keyword filtering, Id ordering and
 * paging, the add-or-replace rules of SetAsync and SyncAsync, and the false results for unknown
 * Ids. Each test expects an empty store in which the first added row gets Id 1.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>报销项目客户端（进程内），含公共服务代码的错误路径</summary>
public class ApplyProjectClientTests : InProcessTests
{
    [Fact]
    public async Task FindFiltersByKeywordOrdersByIdAndPages()
    {
        var client = Client<IApplyProjectClient>();
        foreach (var name in new[] { "挂号费", "药品", "检查费" }) await client.SetAsync(new() { Name = name });

        // "费" matches the first and third names, which come back in Id order; 药品 is left out.
        Assert.Equal(["挂号费", "检查费"], (await client.GetListAsync(new() { Keyword = "费" })).Select(item => item.Name));
        Assert.Equal(3, (await client.GetListAsync(new())).Count());
        // Two rows match and a page holds one, so page 2 is the second match. TotalCount counts
        // all matches, not the items on the page.
        var page = await client.PageAsync(new() { Keyword = "费", PageIndex = 2, PageSize = 1 });
        Assert.Equal((2, 2, 1, "检查费"), (page.TotalCount, page.PageIndex, page.PageSize, Assert.Single(page.Items).Name));
        // A page past the end comes back empty rather than failing, and TotalCount still reports
        // both matches.
        var pastEnd = await client.PageAsync(new() { Keyword = "费", PageIndex = 5, PageSize = 1 });
        Assert.Equal(2, pastEnd.TotalCount);
        Assert.Empty(pastEnd.Items);
        Assert.Equal("药品", (await client.GetAsync(new() { Id = 2 }))!.Name);
        Assert.Null(await client.GetAsync(new() { Id = 99 }));
    }

    [Fact]
    public async Task SaveAddsWithNewIdAddsUnknownIdAndReplacesKnownId()
    {
        var client = Client<IApplyProjectClient>();
        Assert.True(await client.SetAsync(new() { Name = "挂号费" }));
        // An unknown non-zero Id is inserted under that Id rather than under a new one.
        Assert.True(await client.SetAsync(new() { Id = 42, Name = "药品" }));
        await client.SetStatusAsync(new() { Id = 1, Status = 0 });
        // Replacing row 1 keeps the Status 0 set above, because the set request carries no Status.
        Assert.True(await client.SetAsync(new() { Id = 1, Name = "门诊挂号费" }));

        var saved = await client.GetListAsync(new());
        Assert.Equal([(1L, "门诊挂号费", 0), (42L, "药品", 1)], saved.Select(item => (item.Id, item.Name, item.Status)));
    }

    [Fact]
    public async Task SetStatusChangesRowAndIsFalseForUnknownId()
    {
        var client = Client<IApplyProjectClient>();
        await client.SetAsync(new() { Name = "挂号费" });

        Assert.True(await client.SetStatusAsync(new() { Id = 1, Status = 0 }));
        Assert.Equal(0, (await client.GetAsync(new() { Id = 1 }))!.Status);
        Assert.False(await client.SetStatusAsync(new() { Id = 2, Status = 0 }));
    }

    [Fact]
    public async Task SyncUpsertsEveryItem()
    {
        var client = Client<IApplyProjectClient>();
        await client.SetAsync(new() { Name = "挂号费" });

        // Id 1 is replaced, Id 0 gets the next Id 2, and Id 9 is inserted as 9.
        Assert.True(await client.SyncAsync(new() { Items = [new() { Id = 1, Name = "门诊挂号费" }, new() { Name = "药品" }, new() { Id = 9, Name = "检查费" }] }));
        Assert.Equal([(1L, "门诊挂号费"), (2L, "药品"), (9L, "检查费")], (await client.GetListAsync(new())).Select(item => (item.Id, item.Name)));
    }

    [Fact]
    public async Task DeleteRemovesRowAndIsFalseForUnknownId()
    {
        var client = Client<IApplyProjectClient>();
        await client.SetAsync(new() { Name = "挂号费" });

        Assert.True(await client.DeleteAsync(new() { Id = 1 }));
        Assert.Null(await client.GetAsync(new() { Id = 1 }));
        // A second delete of the same Id finds nothing and returns false.
        Assert.False(await client.DeleteAsync(new() { Id = 1 }));
    }
}
