/*
 * Lists the ports of the domain named in the route. A missing domain triggers a forced reload of
 * the home page; otherwise the active connection's federation endpoint returns that domain's
 * ports, which are kept for the page.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.DomainPorts;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.DomainPorts
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Domain { get; set; }
        public IEnumerable<PortModel> DomainPorts { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The true argument makes NavigateTo reload the whole page; the fetch is skipped, so
            // DomainPorts stays null.
            if (string.IsNullOrEmpty(Domain))
                NavigationManager.NavigateTo($"/{Paths.HomePath}", true);
            else
            {
                // Needs AppState.Connection to have been set through AppState.Connect before this
                // component initializes.
                DomainPorts = await AppState.Connection.FederationEndpoint.Send<GetDomainPorts>("GetDomainPorts", new GetDomainPorts(Domain));
                await base.OnInitializedAsync();
            }
        }
    }
}
