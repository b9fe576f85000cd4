using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Services.Clients
{
    public class Endpoint
    {
        private readonly HttpClient client;
        private readonly string path;

        public Endpoint(HttpClient client, string path)
        {
            this.client = client;
            this.path = path;
        }

        /// <summary>
        /// Posts the query as JSON to {path}/{name} and reads the reply as the result type that the
        /// query names through IQuery.
        /// </summary>
        public async Task<dynamic> Send<T>(string name, T query)
        {
            var resultType = typeof(T).GetInterfaces()
                .Single(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IQuery<>))
                .GetGenericArguments()[0];
            var response = await client.PostAsJsonAsync($"{path}/{name}", query);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync(resultType);
        }
    }
}
