using Cydanex.Cronus.Dashboard.Models.Connections;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Repository
{
    /// <summary>
    /// Read and save operations for stored connections, registered once for the whole app.
    /// </summary>
    public interface IConnectionRepositoryService
    {
        List<T> Get<T>();
        void Save(ConnectionModel connection);
    }
}
