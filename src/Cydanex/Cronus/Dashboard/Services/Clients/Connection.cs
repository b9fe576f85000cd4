/*
 * Builds one HttpClient for a server's base URL with Basic credentials. Two endpoints share that
 * client and post queries under the connections and federation paths.
 */
using Cydanex.Cronus.Dashboard.Models.Connections;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Cydanex.Cronus.Dashboard.Services.Clients
{
    public class Connection
    {
        public Endpoint ConnectionsEndpoint { get; }
        public Endpoint FederationEndpoint { get; }

        public Connection(ConnectionModel model)
        {
            var client = new HttpClient { BaseAddress = new Uri(model.Url) };
            // Username and password are joined as user:password and Base64-encoded, as Basic
            // authentication requires.
            var credentials = Encoding.UTF8.GetBytes($"{model.Username}:{model.Password}");
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentials));
            ConnectionsEndpoint = new Endpoint(client, "connections");
            FederationEndpoint = new Endpoint(client, "federation");
        }
    }
}
