// Stand-in for the federation server that the dashboard connects to: answers the dashboard's queries from a JSON data file, and takes any credentials.
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var dataFile = app.Configuration["Data"] ?? Path.Combine(app.Environment.ContentRootPath, "federation.json");
var data = JsonNode.Parse(File.ReadAllText(dataFile));

app.MapPost("/connections/GetConnections", () => data["connections"]);
app.MapPost("/federation/GetDomain{part}", (string part, DomainQuery query) =>
    data["domains"]?[query.Domain]?[part.ToLowerInvariant()] ?? new JsonArray());
app.Run();

record DomainQuery(string Domain);
