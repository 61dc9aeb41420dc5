using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents;

/// <summary>
/// A widget a dashboard can show: its name, its settings, and the arguments it invokes
/// <typeparamref name="TViewComponent"/> with, built from a widget's stored settings.
/// </summary>
public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : ITransientDependency
{
    protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
    {
        L = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
    }

    protected IStringLocalizer<TResource> L { get; }

    public string DisplayName { get; protected set; }

    public List<DashboardWidgetParamItemDto> ParamItems { get; protected set; }

    public Type ViewComponentType => typeof(TViewComponent);

    public abstract object BuildComponentParamsObject(IHasExtraProperties data);
}
