// Stand-in for Furion's event bus (Furion is not served by NuGet here): it keeps what is published in memory, in order.
namespace Furion.EventBus;

/// <summary>事件发布者</summary>
public interface IEventPublisher
{
    /// <summary>发布事件</summary>
    Task PublishAsync(string eventId, object? payload = default, CancellationToken cancellationToken = default);
}

/// <summary>内存事件发布者（替身）</summary>
public class EventPublisher : IEventPublisher
{
    /// <summary>已发布的事件，按发布顺序</summary>
    public List<(string EventId, object? Payload)> Events { get; } = [];

    /// <summary>发布事件</summary>
    public Task PublishAsync(string eventId, object? payload = default, CancellationToken cancellationToken = default)
    {
        lock (Events) Events.Add((eventId, payload));
        return Task.CompletedTask;
    }
}
