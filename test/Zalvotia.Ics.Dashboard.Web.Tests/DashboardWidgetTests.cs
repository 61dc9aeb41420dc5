/*
 * Boots the host in memory and checks the rendered home page: query values or their defaults reach
 * the widget containers as data attributes, and scripts load in order. Other tests check that the
 * 3D widget's parameter lists agree, and exercise the AMap contributor and default properties
 * without a server.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Data;
using Xunit;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.AMap;
using Zalvotia.Ics.Dashboard.Web.Components.Dashboard.Dashboard3DViewerHomeWidget;
using Zalvotia.Ics.Dashboard.Web.Pages.Dashboard.Infos.DashboardPage.ViewModels;

namespace Zalvotia.Ics.Dashboard.Web.Tests;

public class DashboardWidgetTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// A new client per request on the class-wide factory, so the host is built once for all tests.
    /// </summary>
    private Task<string> Get(string path) => factory.CreateClient().GetStringAsync(path);

    [Fact]
    public async Task Map_takes_the_query_or_its_defaults_and_loads_AMap_before_its_script()
    {
        var html = await Get("/?zoom=12&lng=116.4&title=Beijing");

        // lat is not in the query, so its 23 must come from a default.
        Assert.Contains("style=\"height:58rem\" data-zoom=\"12\" data-lng=\"116.4\" data-lat=\"23\" data-title=\"Beijing\"", html);
        var amap = html.IndexOf("<script src=\"/stubs/AMap/amap.js\">");
        // Fails if the AMap tag is missing (-1) or follows the widget script, and also if the
        // widget script is missing, since the upper bound becomes -1.
        Assert.InRange(amap, 0, html.IndexOf("<script src=\"/Components/Dashboard/DashboardMapHomeWidget/Default.cshtml.js\">"));
    }

    [Fact]
    public async Task Viewer_settings_reach_the_container_and_the_page_loads_three_and_its_script()
    {
        // The query carries URL-encoded JSON, which the attribute must hold HTML-encoded.
        var html = await Get("/?controlsOptions=%7B%22maxDistance%22%3A5%7D&ambientLight=0.9");

        Assert.Contains("data-controls-options=\"{&quot;maxDistance&quot;:5}\"", html);
        Assert.Contains("data-ambient-light=\"0.9\"", html);
        // The import map must send the bare three specifier and its addons to the folder the host
        // maps onto node_modules.
        Assert.Contains("\"three\": \"/libs/three/build/three.module.js\", \"three/addons/\": \"/libs/three/examples/jsm/\"", html);
        Assert.Contains("<script src=\"/Components/Dashboard/Dashboard3DViewerHomeWidget/index.js\">", html);
        // Fetching the script shows it is served at that path, not just referenced.
        Assert.Contains("GLTFLoader", await Get("/Components/Dashboard/Dashboard3DViewerHomeWidget/index.js"));
    }

    [Fact]
    public async Task Widget_component_builds_the_viewer_from_stored_settings_and_defaults()
    {
        var html = await Get("/?glbModelUrl=/x.glb&scale=2.5&isDev=true");

        Assert.Contains("<h2>3D model viewer</h2>", html);
        Assert.Contains("data-glb-model-url=\"/x.glb\" data-default-view=\"[{ x: -17.6,", html);
        // true renders as True through .NET bool formatting; the lights come from defaults.
        Assert.Contains("data-scale=\"2.5\" data-is-dev=\"True\" data-ambient-light=\"0.6\"", html);
        Assert.Contains("data-directional-light=\"0.8\" data-fill-light=\"0.3\"", html);
    }

    [Fact]
    public void Param_items_built_arguments_and_InvokeAsync_parameters_agree_in_names_and_defaults()
    {
        var component = factory.Services.GetRequiredService<Dashboard3DViewerHomeWidgetDashboardWidgetComponent>();
        var parameters = component.ViewComponentType.GetMethod("InvokeAsync").GetParameters().Select(p => (p.Name, p.DefaultValue));
        // An empty ExtensibleObject holds no stored settings, so every built property should keep
        // its default.
        var built = component.BuildComponentParamsObject(new ExtensibleObject());

        Assert.Equal(parameters, component.ParamItems.Select(p => (p.Name, p.DefaultValue)));
        Assert.Equal(parameters, built.GetType().GetProperties().Select(p => (p.Name, p.GetValue(built))));
    }

    [Fact]
    public void AMap_contributor_falls_back_to_the_public_loader_without_a_setting()
    {
        // An empty configuration, so no script setting is found.
        var services = new ServiceCollection().AddSingleton<IConfiguration>(new ConfigurationBuilder().Build());
        var context = new BundleConfigurationContext(services.BuildServiceProvider());

        new AMapScriptContributor().ConfigureBundle(context);

        Assert.Equal([AMapScriptContributor.DefaultScriptUrl], context.Files);
    }

    [Fact]
    public void Default_property_list_gives_the_controls_camera_distance_limits()
    {
        var controls = View3DPropertyListDefault.List.Single(p => p.Name == View3DPropertyListDefault.ControlsOptions);

        Assert.Contains("\"maxDistance\":", controls.DefaultValue);
    }
}
