namespace Zalvotia.Ics.Dashboard.Localization;

/// <summary>The dashboard module's texts, in DashboardResource.resx beside this class.</summary>
public class DashboardResource;
