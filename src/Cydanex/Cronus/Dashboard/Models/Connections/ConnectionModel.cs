/*
 * Connection details that the dashboard stores and uses to reach a server, with Basic credentials.
 */
using System;

namespace Cydanex.Cronus.Dashboard.Models.Connections
{
    public class ConnectionModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
