/*
 * Adds the saved group, read from "record", to the shared status and cause fields.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class GeoFenceGroupResponse : BaseResponse
{
    /// <summary>
    /// 保存结果
    /// </summary>
    [JsonPropertyName("record")]
    [JsonProperty("record")]
    public GeoFenceGroupResult Record { get; set; }
}
