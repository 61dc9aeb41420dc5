/*
 * Hosts the dashboard module in a Razor Pages site, initializing it on the built service provider
 * before serving static files from the web root and two mapped folders.
 */
using Microsoft.Extensions.FileProviders;
using Volo.Abp;
using Zalvotia.Ics.Dashboard.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
var abpApplication = builder.Services.AddApplication<DashboardWebModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);
app.UseStaticFiles();
app.UseStaticFiles(Folder("/libs/three", "node_modules/three"));
app.UseStaticFiles(Folder("/stubs/AMap", "../../stubs/AMap"));
app.MapRazorPages();
app.Run();

// Relative paths resolve against the content root, not the working directory.
StaticFileOptions Folder(string requestPath, string path) => new()
{
    RequestPath = requestPath,
    FileProvider = new PhysicalFileProvider(Path.GetFullPath(path, app.Environment.ContentRootPath))
};
