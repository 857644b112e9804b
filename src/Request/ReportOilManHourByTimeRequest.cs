/*
 * Requests per-device work-hour statistics over a time span; BeginDate and EndDate are hidden from
 * JSON and sent as "begintime" and "endtime" strings, with the local zone's whole-hour offset
 * under "offset".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// The time strings carry no zone marker, so "offset" is the only zone information in the body;
/// ToString does not look at DateTime.Kind, so a UTC value is written with its UTC clock reading.
/// HH is the 24-hour clock, so 3 PM is written as 15:00:00. An empty DeviceIds passes the Required
/// check, while null fails it.
/// </summary>
public class ReportOilManHourByTimeRequest:IRequest
{
    /// <summary>
    /// 设备序列号列表
    /// </summary>
    [JsonProperty("deviceids")]
    [JsonPropertyName("deviceids")]
    [Required(ErrorMessage = "设备序列号列表，如果为空代表账号下的全部设备")]
    public IEnumerable<string> DeviceIds { get; set; }
    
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
    [JsonProperty("offset")]
    [JsonPropertyName("offset")]
    public int TimeZone => (int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
}
