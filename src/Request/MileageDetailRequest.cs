/*
 * Builds a mileage query: callers set BeginDate and EndDate, which both serializers ignore, and
 * the JSON instead carries the computed "startday" and "endday" strings plus a time-zone "offset".
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// StartDay and EndDay keep only the date part, so any time of day in BeginDate or EndDate is
/// dropped. TimeZone is read from the machine's local zone on every serialization and cast to whole
/// hours: UTC+08:00 gives 8, UTC+05:30 gives 5 because the cast truncates, and BaseUtcOffset leaves
/// out daylight saving.
/// </summary>
public class MileageDetailRequest:IRequest
{
    /// <summary>
    /// 设备ID
    /// </summary>
    /// <remarks>设备ID和序列号一一对应</remarks>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    public string DeviceId { get; set; }
    
    /// <summary>
    /// 开始时间
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    [DisplayName("开始时间")]
    public DateTime BeginDate { get; set; }
    
    /// <summary>
    /// 开始日期，格式：yyyy-MM-dd
    /// </summary>
    [JsonProperty("startday")]
    [JsonPropertyName("startday")]
    public string StartDay => BeginDate.ToString("yyyy-MM-dd");

    /// <summary>
    /// 结束时间
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    [DisplayName("结束时间")]
    public DateTime EndDate { get; set; }


    /// <summary>
    /// 结束日期，格式：yyyy-MM-dd
    /// </summary>
    [JsonProperty("endday")]
    [JsonPropertyName("endday")]
    public string EndDay => EndDate.ToString("yyyy-MM-dd");
    

    /// <summary>
    /// 时区偏移小时数，如东八区：8
    /// </summary>
    [JsonProperty("offset")]
    [JsonPropertyName("offset")]
    public int TimeZone => (int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
    
    /// <summary>
    /// 强制使用详细数据进行统计（true，强制/false，以服务器上报为准）
    /// </summary>
    [JsonProperty("forcetodaydetail")]
    [JsonPropertyName("forcetodaydetail")]
    public bool ForceTodayDetail { get; set; }
}
