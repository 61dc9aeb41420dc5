// Stand-in for Volo.Abp.ObjectExtending's extra properties (namespace Volo.Abp.Data).
using System.Globalization;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    Dictionary<string, object> ExtraProperties { get; }
}

public class ExtensibleObject : IHasExtraProperties
{
    public Dictionary<string, object> ExtraProperties { get; } = new();
}

public static class HasExtraPropertiesExtensions
{
    /// <summary>An absent key gives the default; a stored value is converted to the default's type.</summary>
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
    {
        return source.ExtraProperties.TryGetValue(name, out var value) && value != null
            ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
            : defaultValue;
    }
}
