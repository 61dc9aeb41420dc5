namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

/// <summary>A setting a widget takes: its name and the value it has when none is stored.</summary>
public record DashboardWidgetParamItemDto(string Name, object DefaultValue);
