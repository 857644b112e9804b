using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

/// <summary>
/// 服务端响应
/// </summary>
public class TracksResponse : BaseResponse
{
    /// <summary>
    /// 设备ID
    /// </summary>
    /// <remarks>设备ID和序列号一一对应</remarks>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    public long DeviceId { get; set; }

    /// <summary>
    /// 设备轨迹
    /// </summary>
    [JsonProperty("records")]
    [JsonPropertyName("records")]
    public IEnumerable<TracksResult> Record { get; set; }
}
