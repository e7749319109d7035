/*
 * Gives each test class instance its own SQLite file under the temp directory. It builds a
 * provider with both service and client registrations and one scope from which every client is
 * resolved, and disposal removes the file.
 */
namespace Rendanix.Reimbursement.Tests;

/// <summary>进程内容器：AddReimbursement（临时目录下的 SQLite 文件）+ AddReimbursementClient</summary>
public abstract class InProcessTests : IDisposable
{
    /// <summary>
    /// A GUID in the name keeps the databases of different tests apart.
    /// </summary>
    private readonly string path = Path.Combine(Path.GetTempPath(), $"reimb-{Guid.NewGuid():N}.db");
    private readonly ServiceProvider provider;
    private readonly IServiceScope scope;

    protected InProcessTests()
    {
        // Pooling=false means no pooled connection keeps the file open when Dispose deletes it.
        provider = new ServiceCollection().AddReimbursement($"Data Source={path};Pooling=false").AddReimbursementClient().BuildServiceProvider();
        scope = provider.CreateScope();
        // Builds the schema before any client call runs.
        scope.ServiceProvider.GetRequiredService<ReimbursementDbContext>().Database.EnsureCreated();
    }

    /// <summary>
    /// Resolving from the one scope means all clients in a test share the same scoped services.
    /// </summary>
    protected T Client<T>() where T : notnull => scope.ServiceProvider.GetRequiredService<T>();

    public void Dispose()
    {
        // The scope goes first, then the provider, then the file.
        scope.Dispose();
        provider.Dispose();
        File.Delete(path);
    }
}
