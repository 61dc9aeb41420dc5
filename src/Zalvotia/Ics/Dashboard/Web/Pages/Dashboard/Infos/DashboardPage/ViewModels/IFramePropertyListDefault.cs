/*
 * Defines one default property entry, named by the IframeUrl constant, whose default value is
 * empty.
 */
namespace Zalvotia.Ics.Dashboard.Web.Pages.Dashboard.Infos.DashboardPage.ViewModels;

public class IFramePropertyListDefault
{
    public const string IframeUrl = "IframeUrl";

    public static List<View3DProperty> List =
    [
        new View3DProperty { Name = IframeUrl, DefaultValue = "" },
    ];
}
