/*
 * Carries one fence group's id, uuid, name, remark and creator as returned in a response, with
 * matching keys for both JSON libraries.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    public class GeoFenceGroupResult : IEntity
    {
        /// <summary>
        /// 围栏分组ID
        /// </summary>
        [JsonProperty("categoryid")]
        [JsonPropertyName("categoryid")]
        public int CategoryId { get; set; }
        /// <summary>
        /// 围栏分组UUID
        /// </summary>
        [JsonProperty("categoryuuid")]
        [JsonPropertyName("categoryuuid")]
        public string CategoryUuid { get; set; }
        /// <summary>
        /// 围栏分组名称
        /// </summary>
        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonProperty("remark")]
        [JsonPropertyName("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// The property and its key keep the spelling creater; changing the key would stop it
        /// binding to the payload.
        /// </summary>
        [JsonProperty("creater")]
        [JsonPropertyName("creater")]
        public string Creater { get; set; }
    }
}
