/*
 * Holds the single active connection shared across pages and tells subscribers when it is
 * replaced. Connect stores the connection, raises OnChange, then raises OnConnectionChanged with
 * it.
 */
using Cydanex.Cronus.Dashboard.Models;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard
{
    public class AppState
    {
        public Connection Connection { get; private set; }
        public event Action OnChange;
        public event Func<Connection, Task> OnConnectionChanged;

        public void Connect(Connection connection)
        {
            this.Connection = connection;
            NotifyStateChanged();
            NotifyConnectionChanged(Connection);
        }
        private void NotifyStateChanged() => OnChange?.Invoke();
        private Task NotifyConnectionChanged(Connection connection)
        {
            // Yields null when nothing is subscribed; with several handlers, invoking the
            // multicast delegate returns only the last handler's Task.
            return OnConnectionChanged?.Invoke(connection);
        }
    }
}
