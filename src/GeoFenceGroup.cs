/*
 * Extends a fence group's summary fields with the fences it contains, read from the records key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    public class GeoFenceGroup : GeoFenceGroupResult
    {
        /// <summary>
        /// 围栏
        /// </summary>
        [JsonProperty("records")]
        [JsonPropertyName("records")]
        public IEnumerable<GeoFence> Records { get; set; }
    }
}
