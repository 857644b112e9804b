/*
 * Newtonsoft resolver that lowercases every property name with invariant rules, e.g. DeviceId to
 * deviceid.
 */
using Newtonsoft.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    public class LowercaseContractResolver : DefaultContractResolver
    {
        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToLowerInvariant();
        }
    }
}
