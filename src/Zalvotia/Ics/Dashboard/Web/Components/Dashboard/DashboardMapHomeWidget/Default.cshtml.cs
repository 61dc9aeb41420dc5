/*
 * Renders the map home widget on the server. The Widget attribute attaches its script, its
 * stylesheet and the AMapScriptContributor script type, and InvokeAsync copies zoom, position,
 * title and height into a view model rendered by a fixed Razor view.
 */
using System.Threading.Tasks;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.AMap;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Dashboard.Web.Components.Dashboard.DashboardMapHomeWidget
{
    [Widget(
        ScriptFiles = [
            "/Components/Dashboard/DashboardMapHomeWidget/Default.cshtml.js"
        ],
        ScriptTypes = [typeof(AMapScriptContributor)],
        StyleFiles = [
            "/Components/Dashboard/DashboardMapHomeWidget/Default.cshtml.css"
        ]
    )]
    public class DashboardMapHomeWidgetViewComponent : AbpViewComponent
    {

        /// <summary>
        /// Every argument is optional. With none given, the model holds zoom 18 at longitude 113
        /// and latitude 23, and height is a CSS length string ("58rem") rather than a number.
        /// </summary>
        public async Task<IViewComponentResult> InvokeAsync(int zoom = 18, double lng = 113.00, double lat = 23.00, string title = "title", string height = "58rem")
        {
            var viewModel = new DashboardMapHomeWidgetViewModel
            {
                Zoom = zoom,
                Lng = lng,
                Lat = lat,
                Title = title,
                Height = height
            };

            return View("~/Components/Dashboard/DashboardMapHomeWidget/Default.cshtml", viewModel);
        }
    }

    public class DashboardMapHomeWidgetViewModel
    {
        public string Height { get; set; }

        public int Zoom { get; set; }

        public double Lng { get; set; }

        public double Lat { get; set; }

        public string Title { get; set; }
    }
}
