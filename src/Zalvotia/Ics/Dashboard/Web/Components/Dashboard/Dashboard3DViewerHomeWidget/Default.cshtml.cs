/*
 * Renders the 3D viewer home widget on the server. The Widget attribute attaches its script and
 * stylesheet, the view component declares a default for each of nine settings, and InvokeAsync
 * copies its arguments into a view model rendered by a fixed Razor view. The defaults are const
 * because C# only accepts compile-time constants as optional parameter values, and the dashboard
 * widget component reuses them as fallbacks.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Dashboard.Web.Components.Dashboard.Dashboard3DViewerHomeWidget
{
    /// <summary>
    /// AutoInitialize is set, so the ABP widget system initializes the widget's script when the
    /// page loads, without a manual call.
    /// </summary>
    [Widget(
        ScriptFiles =
        [
            "/Components/Dashboard/Dashboard3DViewerHomeWidget/index.js"
        ],
        StyleFiles =
        [
            "/Components/Dashboard/Dashboard3DViewerHomeWidget/index.css"
        ],
        AutoInitialize = true
    )]
    public class Dashboard3DViewerHomeWidgetViewComponent : AbpViewComponent
    {
        public const string DefaultGlbModelUrl = "//cdn.example/upload-file/resource/model/model20260605.glb";
        /// <summary>
        /// Holds two points with x, y and z members, written as a script object literal. Unlike the
        /// JSON strings on the next lines, its keys are unquoted.
        /// </summary>
        public const string DefaultDefaultView = "[{ x: -17.6, y: 2.2, z: -0.5 }, { x: -14.5, y: 2, z: -0.9 }]";
        public const string DefaultControlsOptions = "{\"minDistance\":0,\"maxDistance\":13}";
        public const string DefaultShuiMianOptions = "{\"name\":\"shuimian1\",\"x\":0.01,\"y\":0,\"t\":100,\"r\":0.7}";
        public const double DefaultScale = 1.0;
        public const bool DefaultIsDev = false;
        public const double DefaultAmbientLight = 0.6;
        public const double DefaultDirectionalLight = 0.8;
        public const double DefaultFillLight = 0.3;

        public async Task<IViewComponentResult> InvokeAsync(string glbModelUrl = DefaultGlbModelUrl, string defaultView = DefaultDefaultView, string controlsOptions = DefaultControlsOptions, string shuiMianOptions = DefaultShuiMianOptions, double scale = DefaultScale, bool isDev = DefaultIsDev, double ambientLight = DefaultAmbientLight, double directionalLight = DefaultDirectionalLight, double fillLight = DefaultFillLight)
        {
            var viewModel = new Dashboard3DViewerHomeWidgetViewModel
            {
                GlbModelUrl = glbModelUrl,
                DefaultView = defaultView,
                ControlsOptions = controlsOptions,
                ShuiMianOptions = shuiMianOptions,
                Scale = scale,
                IsDev = isDev,
                AmbientLight = ambientLight,
                DirectionalLight = directionalLight,
                FillLight = fillLight
            };

            // The view is named by an app-relative path, so MVC loads it from this exact location
            // instead of searching by view name.
            return View("~/Components/Dashboard/Dashboard3DViewerHomeWidget/Default.cshtml", viewModel);
        }
    }

    public class Dashboard3DViewerHomeWidgetViewModel
    {
        public Guid InfoId { get; set; }

        public string Style { get; set; }

        public string GlbModelUrl { get; set; }

        public string DefaultView { get; set; }

        public string ControlsOptions { get; set; }

        public string ShuiMianOptions { get; set; }

        public double Scale { get; set; }

        public bool IsDev { get; set; }

        public double AmbientLight { get; set; }

        public double DirectionalLight { get; set; }

        public double FillLight { get; set; }
    }
}
