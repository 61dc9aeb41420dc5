// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bundling's contributors: one adds files to a bundle.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public class BundleConfigurationContext(IServiceProvider serviceProvider)
{
    public List<string> Files { get; } = [];

    public IServiceProvider ServiceProvider { get; } = serviceProvider;
}

public abstract class BundleContributor
{
    public abstract void ConfigureBundle(BundleConfigurationContext context);
}
