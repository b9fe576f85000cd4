/*
 * Lists the aggregates of the domain named in the route. With no domain it forces a full reload of
 * the home page; otherwise it asks the active connection's federation endpoint for that domain's
 * aggregates and keeps the result.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.DomainAggregates;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Cydanex.Cronus.Dashboard.Services.Federation;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.DomainAggregates
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Domain { get; set; }
        public IEnumerable<AggregateModel> DomainAggregates { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Passing true to NavigateTo forces a full browser reload instead of in-app routing;
            // the else branch is skipped, so DomainAggregates stays null.
            if (string.IsNullOrEmpty(Domain))
                NavigationManager.NavigateTo($"/{Paths.HomePath}", true);
            else
            {
                // Depends on AppState.Connection having been set through AppState.Connect before
                // this page loads.
                DomainAggregates = await AppState.Connection.FederationEndpoint.Send<GetDomainAggregates>("GetDomainAggregates", new GetDomainAggregates(Domain));
                await base.OnInitializedAsync();
            }
        }
    }
}
