/*
 * Pairs a viewer setting name with its default value as text.
 */
namespace Zalvotia.Ics.Dashboard.Web.Pages.Dashboard.Infos.DashboardPage.ViewModels;

public class View3DProperty
{
    public string Name { get; set; }

    public string DefaultValue { get; set; }
}
