/*
 * Starts the real dashboard in memory with Connection:Url pointed at a loopback server. The test
 * checks that the home page returned for a plain request already links to that server's Sales
 * domain.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Cydanex.Cronus.Dashboard.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task EachVisitorIsConnectedToTheConfiguredConnection()
        {
            await using var server = await LoopbackServer.Start(app =>
                app.MapPost("/connections/GetConnections", () => new[] { new { name = "Sales" } }));
            // UseSetting overrides the Connection:Url that Program reads when it builds each
            // AppState.
            await using var dashboard = new WebApplicationFactory<Program>()
                .WithWebHostBuilder(builder => builder.UseSetting("Connection:Url", server.Urls.First()));

            var home = await dashboard.CreateClient().GetStringAsync("/");

            Assert.Contains("href=\"aggregates/Sales\"", home);
        }
    }
}
