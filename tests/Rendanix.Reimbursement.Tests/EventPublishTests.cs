/*
 * Checks that a sync call still returns true when only the client is registered, with no local
 * service and no server address. The call is published exactly once as an event, keyed by entity
 * and operation and carrying the request.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>无服务、无路由的写操作发布到事件总线</summary>
public class EventPublishTests
{
    [Fact]
    public async Task SyncWithoutServiceOrRoutePublishesTheRequest()
    {
        using var provider = new ServiceCollection().AddReimbursementClient().BuildServiceProvider();
        var request = new SyncRequest<SetApplyProjectRequest> { Items = [new() { Name = "挂号费" }] };

        Assert.True(await provider.GetRequiredService<IApplyProjectClient>().SyncAsync(request));

        // The publisher is cast to its concrete type to read the recorded (key, payload) pairs.
        var published = Assert.Single(((EventPublisher)provider.GetRequiredService<IEventPublisher>()).Events);
        Assert.Equal(("Rendanix.Reimbursement.ApplyProject:Sync", (object?)request), published);
    }
}
