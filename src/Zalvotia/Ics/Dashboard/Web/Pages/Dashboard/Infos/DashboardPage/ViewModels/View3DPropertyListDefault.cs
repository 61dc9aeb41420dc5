/*
 * Supplies four default properties, each pairing one of the public name constants with a string
 * default, in a single static list.
 */
namespace Zalvotia.Ics.Dashboard.Web.Pages.Dashboard.Infos.DashboardPage.ViewModels;

public class View3DPropertyListDefault
{
    public const string GlbModelUrl = "GlbModelUrl";
    public const string DefaultView = "DefaultView";
    public const string ControlsOptions = "ControlsOptions";
    public const string ShuiMianOptions = "ShuiMianOptions";

    /// <summary>
    /// The list is a static, mutable field, so adding, removing or changing an entry affects every
    /// reader in the process.
    /// </summary>
    public static List<View3DProperty> List =
    [
        new View3DProperty
        {
            Name = GlbModelUrl,
            DefaultValue = "/resources/cgsd/model20260605.glb"
        },
        new View3DProperty
        {
            Name = DefaultView,
            DefaultValue = "[{ x: -11, y: 6, z: 1 }, { x: 0, y: 4, z: -1 }]"
        },
        new View3DProperty
        {
            Name = ControlsOptions,
            DefaultValue = "{\"minDistance\":0,\"maxDistance\":13}"
        },
        new View3DProperty
        {
            Name = ShuiMianOptions,
            DefaultValue = "{\"name\":\"shuimian1\",\"x\":0.01,\"y\":0,\"t\":100,\"r\":0.7}"
        }
    ];
}
