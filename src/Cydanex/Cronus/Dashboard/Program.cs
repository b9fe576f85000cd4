/*
 * Starts the dashboard as a Razor components app with interactive server rendering. One connection
 * repository, on the file named by the ConnectionsFile setting, serves the whole app, and each DI
 * scope gets its own AppState connected to the server in the Connection configuration section.
 */
using Cydanex.Cronus.Dashboard.Models.Connections;
using Cydanex.Cronus.Dashboard.Pages;
using Cydanex.Cronus.Dashboard.Repository;
using Cydanex.Cronus.Dashboard.Services.Clients;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Cydanex.Cronus.Dashboard
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            // Serves the framework script also when the app runs unpublished outside Development.
            builder.WebHost.UseStaticWebAssets();
            var configuration = builder.Configuration;
            builder.Services.AddRazorComponents().AddInteractiveServerComponents();
            // The file path is read once, here, when the service is registered.
            builder.Services.AddSingleton<IConnectionRepositoryService>(new ConnectionRepositoryService(configuration["ConnectionsFile"]));
            builder.Services.AddScoped(_ =>
            {
                // Every visitor starts connected, so the pages can always query AppState.Connection.
                var appState = new AppState();
                // The Connection constructor turns Url into a Uri, so a missing Connection:Url
                // makes building AppState fail.
                appState.Connect(new Connection(configuration.GetSection("Connection").Get<ConnectionModel>()));
                return appState;
            });

            var app = builder.Build();
            app.UseAntiforgery();
            app.MapStaticAssets();
            app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
            app.Run();
        }
    }
}
