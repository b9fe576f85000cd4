/*
 * Lists the sagas of the domain named in the route. A missing domain causes a forced reload of the
 * home page; otherwise the active connection's federation endpoint is queried for that domain's
 * sagas and the result is kept.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.DomainSagas;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.DomainSagas
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Domain { get; set; }
        public IEnumerable<SagaModel> DomainSagas { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // With a null or empty Domain the page only redirects, fully reloading, and
            // DomainSagas stays null.
            if (string.IsNullOrEmpty(Domain))
                NavigationManager.NavigateTo($"/{Paths.HomePath}", true);
            else
            {
                // AppState.Connection must have been set through AppState.Connect before this
                // runs; the domain travels inside the GetDomainSagas request.
                DomainSagas = await AppState.Connection.FederationEndpoint.Send<GetDomainSagas>("GetDomainSagas", new GetDomainSagas(Domain));
                await base.OnInitializedAsync();
            }
        }
    }
}
