/*
 * Lists the projections of the domain named in the route. Without a domain it reloads the home
 * page outright; with one it queries the active connection's federation endpoint for that domain's
 * projections and stores them for display.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.DomainProjections;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.DomainProjections
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Domain { get; set; }
        public IEnumerable<ProjectionModel> DomainProjections { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Null and empty are treated alike, and the forced reload (true) means the fetch below
            // never runs, leaving DomainProjections null.
            if (string.IsNullOrEmpty(Domain))
                NavigationManager.NavigateTo($"/{Paths.HomePath}", true);
            else
            {
                // Relies on AppState.Connection having been assigned by AppState.Connect; the
                // request is named "GetDomainProjections" and carries the domain.
                DomainProjections = await AppState.Connection.FederationEndpoint.Send<GetDomainProjections>("GetDomainProjections", new GetDomainProjections(Domain));
                await base.OnInitializedAsync();
            }
        }
    }
}
