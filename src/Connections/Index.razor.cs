/*
 * Gathers two lists for the connections page: the connections kept in the local repository and
 * those reported by the active server through its connections endpoint.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Repository;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Pages.Connections
{
    public partial class Index
    {
        [Inject] public AppState AppState { get; set; }
        [Inject] public IConnectionRepositoryService Repository { get; set; }
        public IEnumerable<ConnectionModel> Connections { get; set; }
        public IEnumerable<ConnectionModel> StoredConnections { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // A null result from the repository becomes an empty list, so StoredConnections can
            // always be enumerated.
            StoredConnections = Repository.Get<ConnectionModel>() ?? new List<ConnectionModel>();

            // Requires AppState.Connection to have been set by AppState.Connect first; the request
            // is named by the "GetConnections" string and carries an empty GetConnections message.
            Connections = await AppState.Connection.ConnectionsEndpoint.Send<GetConnections>("GetConnections", new GetConnections());

            await base.OnInitializedAsync();
        }
    }
}
