// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets: the [Widget] attribute and a small helper that
// writes the style and script tags of the widgets a page shows.
using System.Reflection;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

[AttributeUsage(AttributeTargets.Class)]
public class WidgetAttribute : Attribute
{
    public string[] ScriptFiles { get; set; } = [];

    public string[] StyleFiles { get; set; } = [];

    public Type[] ScriptTypes { get; set; } = [];

    public bool AutoInitialize { get; set; }
}

public static class WidgetResources
{
    /// <summary>Style links for the head.</summary>
    public static IHtmlContent Styles(params Type[] widgets)
    {
        return Tags(Widgets(widgets).SelectMany(w => w.StyleFiles), "<link rel=\"stylesheet\" href=\"{0}\" />");
    }

    /// <summary>Scripts for the end of the body: each widget's contributed files, then its own.</summary>
    public static IHtmlContent Scripts(IServiceProvider services, params Type[] widgets)
    {
        var files = new List<string>();
        foreach (var widget in Widgets(widgets))
        {
            foreach (var type in widget.ScriptTypes)
            {
                var context = new BundleConfigurationContext(services);
                ((BundleContributor)ActivatorUtilities.CreateInstance(services, type)).ConfigureBundle(context);
                files.AddRange(context.Files);
            }
            files.AddRange(widget.ScriptFiles);
        }
        return Tags(files, "<script src=\"{0}\"></script>");
    }

    private static IEnumerable<WidgetAttribute> Widgets(Type[] widgets)
    {
        return widgets.Select(w => w.GetCustomAttribute<WidgetAttribute>()).Where(w => w != null);
    }

    private static IHtmlContent Tags(IEnumerable<string> files, string format)
    {
        return new HtmlString(string.Join("\n", files.Distinct().Select(f => string.Format(format, HtmlEncoder.Default.Encode(f)))));
    }
}
