/*
 * Requests one device's track between two instants, serializing the hidden DateTime bounds as
 * yyyy-MM-dd HH:mm:ss strings and the local standard offset in whole hours.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// Unlike the mileage and work-hour requests, the offset goes out under "timezone" rather than
/// "offset"; a machine at UTC-03:30 sends -3 because the cast truncates toward zero. Required
/// rejects a null or empty DeviceId.
/// </summary>
public class TrackRequest:IRequest
{
    /// <summary>
    /// 需要查询的设备序列号
    /// </summary>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    [Required(ErrorMessage = "需要查询的设备序列号")]
    public string DeviceId { get; set; }
    
    /// <summary>
    /// 开始时间
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    [DisplayName("开始时间")]
    public DateTime BeginDate { get; set; }

    /// <summary>
    /// 格式：yyyy-MM-dd HH:mm:ss
    /// </summary>
    [JsonProperty("begintime")]
    [JsonPropertyName("begintime")]
    public string BeginTime => BeginDate.ToString("yyyy-MM-dd HH:mm:ss");
    
    /// <summary>
    /// 结束时间
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    [DisplayName("结束时间")]
    public DateTime EndDate { get; set; }
    
    /// <summary>
    /// 格式：yyyy-MM-dd HH:mm:ss
    /// </summary>
    [JsonProperty("endtime")]
    [JsonPropertyName("endtime")]
    public string EndTime => EndDate.ToString("yyyy-MM-dd HH:mm:ss");


    /// <summary>
    /// 时区偏移小时数，如东八区：8
    /// </summary>
    [JsonProperty("timezone")]
    [JsonPropertyName("timezone")]
    public int TimeZone => (int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
}
