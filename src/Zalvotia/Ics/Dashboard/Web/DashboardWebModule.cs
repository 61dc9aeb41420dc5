/*
 * Registers localization for the dashboard and lets static file options from the container also
 * serve files embedded in this assembly.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Dashboard.Web;

public class DashboardWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        context.Services.AddMvcCore().AddViewLocalization();
        // The embedded js/css are served at the paths the [Widget] attributes name.
        context.Services.AddOptions<StaticFileOptions>().PostConfigure<IWebHostEnvironment>((options, environment) =>
            options.FileProvider = new CompositeFileProvider(
                options.FileProvider ?? environment.WebRootFileProvider,
                new EmbeddedFileProvider(typeof(DashboardWebModule).Assembly, "Zalvotia.Ics.Dashboard.Web")));
    }
}
