// Stand-in for Volo.Abp.AspNetCore.Mvc's AbpViewComponent: a plain ViewComponent.
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpViewComponent : ViewComponent;
