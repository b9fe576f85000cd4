using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using System;
using System.Threading.Tasks;

namespace Cydanex.Cronus.Dashboard.Tests
{
    /// <summary>
    /// Starts a web server on a free loopback port, answering the routes that the test maps.
    /// </summary>
    public static class LoopbackServer
    {
        public static async Task<WebApplication> Start(Action<WebApplication> map)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            var app = builder.Build();
            map(app);
            await app.StartAsync();
            return app;
        }
    }
}
