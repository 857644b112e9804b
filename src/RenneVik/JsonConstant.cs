using Newtonsoft.Json;

namespace RenneVik;

/// <summary>
/// Shared Newtonsoft settings.
/// </summary>
public static class JsonConstant
{
    /// <summary>
    /// Settings for values kept as JSON text, such as a fence's points. Newtonsoft's defaults
    /// write NaN as the string "NaN" and read it back.
    /// </summary>
    public static readonly JsonSerializerSettings CacheSerializerSettings = new();
}
