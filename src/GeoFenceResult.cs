/*
 * Describes a saved fence as returned in a response: its ids, group, name, geometry kind, usage
 * and trigger event, without the shape fields that GeoFence carries.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    /// <summary>
    /// The integer Id binds to the geosystemrecordid key and Uuid to georecorduuid, so the two
    /// identifiers come from separate fields.
    /// </summary>
    public class GeoFenceResult : IEntity
    {
        /// <summary>
        /// 围栏唯一ID
        /// </summary>
        [JsonProperty("geosystemrecordid")]
        [JsonPropertyName("geosystemrecordid")]
        public int Id { get; set; }

        [JsonProperty("categoryid")]
        [JsonPropertyName("categoryid")]
        public int CategoryId { get; set; }

        [JsonProperty("georecorduuid")]
        [JsonPropertyName("georecorduuid")]
        public string Uuid { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Type, UseAs and TriggerEvent use the same enum types as GeoFence, so results and
        /// requests share one set of codes.
        /// </summary>
        [JsonProperty("type")]
        [JsonPropertyName("type")]
        public GeometryType Type { get; set; }

        [JsonProperty("useas")]
        [JsonPropertyName("useas")]
        public GeoFenceUsage UseAs { get; set; }

        [JsonProperty("triggerevent")]
        [JsonPropertyName("triggerevent")]
        public TriggerEvent TriggerEvent { get; set; }

        [JsonProperty("remark")]
        [JsonPropertyName("remark")]
        public string Remark { get; set; }

        [JsonProperty("creater")]
        [JsonPropertyName("creater")]
        public string Creater { get; set; }
    }
}
