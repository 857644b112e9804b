/*
 * Returns mileage records for one device; DeviceId arrives as a long here, while
 * MileageDetailRequest sends it as a string.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class MileageDetailResponse : BaseResponse
{
    /// <summary>
    /// 设备id
    /// </summary>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    public long DeviceId { get; set; }

    /// <summary>
    /// 里程详情数据
    /// </summary>
    [JsonProperty("records")]
    [JsonPropertyName("records")]
    public IEnumerable<MileageDetail> Records { get; set; }
}
