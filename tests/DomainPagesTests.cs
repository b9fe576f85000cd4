/*
 * Checks each domain page against a loopback server. Given a Domain parameter, the page posts its
 * federation query and shows each item's name and id in table cells. Without a Domain, it forces a
 * load of the home page. A separate test checks that Send throws on an error status.
 */
using Bunit;
using Bunit.TestDoubles;
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace Cydanex.Cronus.Dashboard.Tests
{
    public class DomainPagesTests : BunitContext
    {
        /// <summary>
        /// Pairs each page with the query name it posts. The server maps only that route, so any
        /// other name fails.
        /// </summary>
        public static TheoryData<Type, string> DomainPages => new()
        {
            { typeof(Pages.DomainAggregates.Index), "GetDomainAggregates" },
            { typeof(Pages.DomainProjections.Index), "GetDomainProjections" },
            { typeof(Pages.DomainSagas.Index), "GetDomainSagas" },
            { typeof(Pages.DomainPorts.Index), "GetDomainPorts" },
            { typeof(Pages.DomainGateways.Index), "GetDomainGateways" },
        };

        [Theory]
        [MemberData(nameof(DomainPages))]
        public async Task ShowsTheDomainsItemsOrReloadsHomeWithoutADomain(Type page, string query)
        {
            // PostAsJsonAsync writes camelCase, so Domain arrives as domain. Only Sales gets
            // items, and any other domain gets 404.
            await using var server = await LoopbackServer.Start(app =>
                app.MapPost($"/federation/{query}", (JsonElement body) =>
                    body.GetProperty("domain").GetString() == "Sales"
                        ? Results.Ok(new[] { new { name = "Order", id = "order-1" } })
                        : Results.NotFound()));
            var appState = new AppState();
            appState.Connect(new Connection(new ConnectionModel { Url = server.Urls.First() }));
            Services.AddSingleton(appState);

            // Builds the component by its Type, since the page type comes from the theory data.
            var rendered = Render(builder =>
            {
                builder.OpenComponent(0, page);
                builder.AddAttribute(1, "Domain", "Sales");
                builder.CloseComponent();
            });
            rendered.WaitForAssertion(() => Assert.Contains("<td>order-1</td>", rendered.Markup), TimeSpan.FromSeconds(10));
            Assert.Contains("<td>Order</td>", rendered.Markup);

            // Second render, without a Domain. The single history entry shows that the first
            // render didn't navigate and this one did.
            Render(builder =>
            {
                builder.OpenComponent(0, page);
                builder.CloseComponent();
            });
            var navigation = (BunitNavigationManager)Services.GetRequiredService<NavigationManager>();
            var home = Assert.Single(navigation.History);
            Assert.Equal("/", home.Uri);
            // ForceLoad means a full reload of the home page rather than in-app routing.
            Assert.True(home.Options.ForceLoad);
        }

        [Fact]
        public async Task SendThrowsOnAnErrorStatus()
        {
            await using var server = await LoopbackServer.Start(app =>
                app.MapPost("/federation/GetDomainSagas", () => Results.StatusCode(500)));
            var connection = new Connection(new ConnectionModel { Url = server.Urls.First() });

            // Send calls EnsureSuccessStatusCode, so the 500 reply surfaces as an
            // HttpRequestException.
            await Assert.ThrowsAsync<HttpRequestException>(() => connection.FederationEndpoint.Send("GetDomainSagas", new GetDomainSagas("Sales")));
        }
    }
}
