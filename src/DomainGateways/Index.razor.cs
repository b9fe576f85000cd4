/*
 * Lists the gateways of the domain named in the route. An empty or missing domain sends the
 * browser back to the home page with a full reload; otherwise the active connection's federation
 * endpoint is asked for that domain's gateways.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.DomainGateways;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.DomainGateways
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Domain { get; set; }
        public IEnumerable<GatewayModel> DomainGateways { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Null and empty both count as missing; in that case the request below is never sent
            // and DomainGateways remains null.
            if (string.IsNullOrEmpty(Domain))
                NavigationManager.NavigateTo($"/{Paths.HomePath}", true);
            else
            {
                // AppState.Connection must already be set by AppState.Connect, and the domain
                // string is passed into the request object.
                this.DomainGateways = await AppState.Connection.FederationEndpoint.Send<GetDomainGateways>("GetDomainGateways", new GetDomainGateways(Domain));
                await base.OnInitializedAsync();
            }
        }
    }
}
