using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace Auto.MicroServices.HttpClients.Customers.Tests;

/// <summary>
/// Starts the stand-in API from stubs/ on a free loopback port, with its shipped data file.
/// </summary>
public sealed class StandInFixture : IAsyncLifetime
{
    private WebApplication app = null!;

    public CustomersHttpClient Client { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        app = CustomersApi.Build(["--urls", "http://127.0.0.1:0"]);
        await app.StartAsync();
        Client = new(app.Urls.First());
    }

    public async Task DisposeAsync() => await app.DisposeAsync();
}
