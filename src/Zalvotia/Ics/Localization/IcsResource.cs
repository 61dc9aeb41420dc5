namespace Zalvotia.Ics.Localization;

/// <summary>The application's shared texts.</summary>
public class IcsResource;
