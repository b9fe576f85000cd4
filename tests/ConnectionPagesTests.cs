/*
 * Renders the connection pages with bUnit against a repository that writes to its own temporary
 * JSON file. The tests check that New saves a fresh id and navigates, that Edit keeps the stored
 * id, and that Save replaces entries by id. They also check that the connections list combines
 * stored entries with the current server's reply and can switch servers.
 */
using Bunit;
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Pages.ConnectionEdit;
using Cydanex.Cronus.Dashboard.Pages.ConnectionNew;
using Cydanex.Cronus.Dashboard.Repository;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Cydanex.Cronus.Dashboard.Tests
{
    public class ConnectionPagesTests : BunitContext
    {
        /// <summary>
        /// A new GUID file name for each instance; xUnit creates one instance per test, so tests
        /// never share a file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        private readonly ConnectionRepositoryService repository;

        public ConnectionPagesTests()
        {
            repository = new ConnectionRepositoryService(file);
            // Registered before any Render, so the pages inject this same instance and the test
            // can read back what they saved.
            Services.AddSingleton<IConnectionRepositoryService>(repository);
        }

        protected override void Dispose(bool disposing)
        {
            // File.Delete does nothing when no save ever created the file.
            File.Delete(file);
            base.Dispose(disposing);
        }

        [Fact]
        public void NewSavesAFreshIdAndGoesToTheConnections()
        {
            var page = Render<New>();
            // The first input fills the Name that is asserted below.
            page.FindAll("input")[0].Change("Local");
            page.FindAll("input")[1].Change("http://127.0.0.1:5100");
            // The last button submits; the first button toggles the password, as the next test
            // shows.
            page.FindAll("button").Last().Click();

            var saved = Assert.Single(repository.Get<ConnectionModel>());
            Assert.NotEqual(Guid.Empty, saved.Id);
            Assert.Equal("Local", saved.Name);
            Assert.Equal("http://localhost/connections", Services.GetRequiredService<NavigationManager>().Uri);
        }

        [Fact]
        public void PasswordToggleFlipsTheInputType()
        {
            var page = Render<New>();
            // The fourth input is the password field, which starts masked.
            Assert.Equal("password", page.FindAll("input")[3].GetAttribute("type"));
            page.Find("button").Click();
            Assert.Equal("text", page.FindAll("input")[3].GetAttribute("type"));
        }

        [Fact]
        public void EditKeepsTheIdAndAnUnknownIdShowsNoForm()
        {
            var id = Guid.NewGuid();
            // Stored first, so that Edit can find it by Id in the repository.
            repository.Save(new ConnectionModel { Id = id, Name = "Old", Url = "http://127.0.0.1:5100" });

            var page = Render<Edit>(p => p.Add(x => x.Id, id));
            page.Find("input").Change("Renamed");
            page.FindAll("button").Last().Click();

            // Single shows that the save replaced the entry instead of adding a second one.
            var saved = Assert.Single(repository.Get<ConnectionModel>());
            Assert.Equal(id, saved.Id);
            Assert.Equal("Renamed", saved.Name);
            // A random id matches no stored entry, so the page renders without inputs.
            Assert.Empty(Render<Edit>(p => p.Add(x => x.Id, Guid.NewGuid())).FindAll("input"));
        }

        [Fact]
        public void RepositorySaveReplacesTheEntryWithTheSameId()
        {
            // The temporary file doesn't exist yet, so Get returns an empty list.
            Assert.Empty(repository.Get<ConnectionModel>());
            var first = new ConnectionModel { Id = Guid.NewGuid(), Name = "First" };
            var second = new ConnectionModel { Id = Guid.NewGuid(), Name = "Second" };
            repository.Save(first);
            repository.Save(second);
            repository.Save(new ConnectionModel { Id = second.Id, Name = "Changed" });

            // Replacement keeps position: Changed stays second, after First.
            Assert.Equal(new[] { "First", "Changed" }, repository.Get<ConnectionModel>().Select(x => x.Name));
        }

        [Fact]
        public async Task ListsStoredAndServerConnectionsAndConnectSwitchesTheServer()
        {
            // Server that the visitor starts connected to; it replies with a Sales domain.
            await using var chosen = await LoopbackServer.Start(app =>
                app.MapPost("/connections/GetConnections", () => new[] { new { name = "Sales" } }));
            // The other server answers only the stored connection's credentials.
            await using var other = await LoopbackServer.Start(app =>
                app.MapPost("/connections/GetConnections", (HttpRequest request) =>
                    request.Headers.Authorization == "Basic dXNlcjpzZWNyZXQ="
                        ? Results.Ok(new[] { new { name = "Billing" } })
                        : Results.Unauthorized()));
            // Stored entry with its own URL and credentials, shown beside the domains that the
            // current server returns.
            repository.Save(new ConnectionModel { Id = Guid.NewGuid(), Name = "Stored", Url = other.Urls.First(), Username = "user", Password = "secret" });
            var appState = new AppState();
            appState.Connect(new Connection(new ConnectionModel { Url = chosen.Urls.First() }));
            // Supplying AppState directly makes the page start connected to the chosen server
            // without Program's setup.
            Services.AddSingleton(appState);

            var page = Render<Pages.Connections.Index>();
            // The reply arrives asynchronously, so the test waits up to ten seconds for the link
            // built from the Sales name.
            page.WaitForAssertion(() => Assert.NotNull(page.Find("a[href='aggregates/Sales']")), TimeSpan.FromSeconds(10));
            Assert.Contains("Stored", page.Markup);

            // Clicking the first button moves the page to the other server, which answers only
            // when the stored credentials are sent.
            page.Find("button").Click();
            page.WaitForAssertion(() => Assert.NotNull(page.Find("a[href='sagas/Billing']")), TimeSpan.FromSeconds(10));
            // After switching, the list shows only the current server's domains.
            Assert.DoesNotContain("Sales", page.Markup);
        }
    }
}
