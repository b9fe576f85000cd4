using Cydanex.Cronus.Dashboard.Models.Connections;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Clients
{
    /// <summary>
    /// Query with no fields, asking the server for its list of connections.
    /// </summary>
    public class GetConnections : IQuery<IEnumerable<ConnectionModel>>
    {
    }
}
