/*
 * Like the group response, but "record" deserializes into a GeoFenceResult for the saved fence.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class GeoFenceResponse : BaseResponse
{
    /// <summary>
    /// 保存结果
    /// </summary>
    [JsonPropertyName("record")]
    [JsonProperty("record")]
    public GeoFenceResult Record { get; set; }
}
