// Stand-in for the namespaces of Volo.Abp.AspNetCore.Mvc.UI.Bootstrap and .UI.Theme.Shared that the
// dashboard's _ViewImports imports; its views use none of their tag helpers, so each only exists.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Button { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Card { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table { internal class Marker; }
namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Components { internal class Marker; }
