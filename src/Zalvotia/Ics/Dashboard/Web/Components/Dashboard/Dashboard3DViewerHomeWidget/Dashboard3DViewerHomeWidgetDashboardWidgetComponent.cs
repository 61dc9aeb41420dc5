/*
 * Turns stored widget settings into parameters for the 3D viewer home widget. The constructor
 * lists nine keys, each with its default, and BuildComponentParamsObject reads the same nine keys
 * back from a widget's extra properties. Each setting thus appears under one key in three places,
 * and every default comes from the constants on Dashboard3DViewerHomeWidgetViewComponent.
 */
using System;
using Zalvotia.Ics.Dashboard.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Dashboard.Web.Components.Dashboard.Dashboard3DViewerHomeWidget
{
    public class Dashboard3DViewerHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<DashboardResource, Dashboard3DViewerHomeWidgetViewComponent>
    {
        public Dashboard3DViewerHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            DisplayName = L[nameof(Dashboard3DViewerHomeWidgetDashboardWidgetComponent)];
            // Each entry pairs a key with its default value. The key strings must be spelled
            // exactly as in BuildComponentParamsObject, since nothing but the literals ties the
            // two lists together.
            ParamItems =
            [
                new("glbModelUrl", Dashboard3DViewerHomeWidgetViewComponent.DefaultGlbModelUrl),
                new("defaultView", Dashboard3DViewerHomeWidgetViewComponent.DefaultDefaultView),
                new("controlsOptions", Dashboard3DViewerHomeWidgetViewComponent.DefaultControlsOptions),
                new("shuiMianOptions", Dashboard3DViewerHomeWidgetViewComponent.DefaultShuiMianOptions),
                new("scale", Dashboard3DViewerHomeWidgetViewComponent.DefaultScale),
                new("isDev", Dashboard3DViewerHomeWidgetViewComponent.DefaultIsDev),
                new("ambientLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultAmbientLight),
                new("directionalLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultDirectionalLight),
                new("fillLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultFillLight)
            ];
        }

        public override object BuildComponentParamsObject(IHasExtraProperties data)
        {
            // GetProperty infers its type from the default, so the text settings come back as
            // string, scale and the lights as double, and isDev as bool. A key absent from data
            // yields the default: no "scale" entry gives 1.0, while a stored 2.5 gives 2.5.
            var glbModelUrl = data.GetProperty("glbModelUrl", Dashboard3DViewerHomeWidgetViewComponent.DefaultGlbModelUrl);
            var defaultView = data.GetProperty("defaultView", Dashboard3DViewerHomeWidgetViewComponent.DefaultDefaultView);
            var controlsOptions = data.GetProperty("controlsOptions", Dashboard3DViewerHomeWidgetViewComponent.DefaultControlsOptions);
            var shuiMianOptions = data.GetProperty("shuiMianOptions", Dashboard3DViewerHomeWidgetViewComponent.DefaultShuiMianOptions);
            var scale = data.GetProperty("scale", Dashboard3DViewerHomeWidgetViewComponent.DefaultScale);
            var isDev = data.GetProperty("isDev", Dashboard3DViewerHomeWidgetViewComponent.DefaultIsDev);
            var ambientLight = data.GetProperty("ambientLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultAmbientLight);
            var directionalLight = data.GetProperty("directionalLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultDirectionalLight);
            var fillLight = data.GetProperty("fillLight", Dashboard3DViewerHomeWidgetViewComponent.DefaultFillLight);

            // The anonymous type takes its member names from the locals, so renaming a variable
            // renames the member. The names repeat the InvokeAsync parameter names of the view
            // component.
            return new
            {
                glbModelUrl,
                defaultView,
                controlsOptions,
                shuiMianOptions,
                scale,
                isDev,
                ambientLight,
                directionalLight,
                fillLight
            };
        }
    }
}
