using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.AMap;

/// <summary>Adds the AMap JavaScript API, from the setting AMap:ScriptUrl or AMap's public loader.</summary>
public class AMapScriptContributor : BundleContributor
{
    public const string DefaultScriptUrl = "https://webapi.amap.com/loader.js";

    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        var configuration = context.ServiceProvider.GetRequiredService<IConfiguration>();
        context.Files.AddIfNotContains(configuration["AMap:ScriptUrl"] ?? DefaultScriptUrl);
    }
}
