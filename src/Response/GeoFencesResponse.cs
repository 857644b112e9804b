/*
 * Returns the fence groups under the key "categorys"; that spelling must match the incoming JSON
 * exactly.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51.Response;

public class GeoFencesResponse : BaseResponse
{
    /// <summary>
    /// 围栏组列表
    /// </summary>
    [JsonProperty("categorys")]
    [JsonPropertyName("categorys")]
    public IEnumerable<GeoFenceGroup> Categorys { get; set; }
}
