/*
 * Describes one device position report as a flat JSON object whose lower-case keys are fixed by
 * attributes for both Newtonsoft.Json and System.Text.Json. Every property is virtual, so a
 * subclass can override any field's value or mapping. Timestamps, durations and the packed status
 * and alarm words travel as raw long values, with comma-separated text versions alongside. The
 * nested fuel, temperature and device-alarm objects are nullable reference properties. UniAlarm is
 * the one computed member: it has no JSON attributes and calls UniAlarm.ConvertFromJT on the raw
 * Alarm value each time it is read.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// Wire keys come only from the attributes, so renaming a C# property leaves the JSON unchanged but
/// editing a key string changes it. Some keys are spelled differently from their properties, such
/// as "validpoistiontime" for ValidPositionTime and "fuledata" for FuelData; changing those
/// spellings changes what is written and read. Moving, RotateStatus and ReportMode are enums, which
/// both serializers handle as their numeric values by default.
/// </summary>
public class ForwardMessageRequest : IRequest
{
    /// <summary>
    /// 车牌号/设备名称
    /// </summary>
    [JsonProperty("devicename")]
    [JsonPropertyName("devicename")]
    public virtual string DeviceName { get; set; }

    /// <summary>
    /// 设备ID
    /// </summary>
    /// <remarks>设备ID和序列号一一对应</remarks>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    public virtual string DeviceId { get; set; }


    /// <summary>
    /// 纬度
    /// </summary>
    [JsonProperty("lat")]
    [JsonPropertyName("lat")]
    public virtual double Lat { get; set; }


    /// <summary>
    /// 经度
    /// </summary>
    [JsonProperty("lon")]
    [JsonPropertyName("lon")]
    public virtual double Lon { get; set; }

    /// <summary>
    /// 定位精度
    /// </summary>
    [JsonProperty("radius")]
    [JsonPropertyName("radius")]
    public virtual double Radius { get; set; }


    /// <summary>
    /// 速度（KM/H）
    /// </summary>
    [JsonProperty("speed")]
    [JsonPropertyName("speed")]
    public virtual double Speed { get; set; }


    /// <summary>
    /// 海拔
    /// </summary>
    [JsonProperty("altitude")]
    [JsonPropertyName("altitude")]
    public virtual double Altitude { get; set; }

    /// <summary>
    /// 方向角度
    /// </summary>
    [JsonProperty("course")]
    [JsonPropertyName("course")]
    public virtual int Course { get; set; }


    /// <summary>
    /// 总公里数
    /// </summary>
    [JsonProperty("totaldistance")]
    [JsonPropertyName("totaldistance")]
    public virtual int TotalDistance { get; set; }

    /// <summary>
    /// 移动状态（0停止/1运动/-1未知）
    /// </summary>
    [JsonProperty("moving")]
    [JsonPropertyName("moving")]
    public virtual MovementStatus Moving { get; set; }

   /// <summary>
    /// 进入时间
    /// </summary>
    [JsonProperty("arrivedtime")]
    [JsonPropertyName("arrivedtime")]
    public virtual long ArrivedTime { get; set; }

    /// <summary>
    /// 更新时间
    /// </summary>
    [JsonProperty("updatetime")]
    [JsonPropertyName("updatetime")]
    public virtual long UpdateTime { get; set; }
    
    /// <summary>
    ///    GPS时间
    /// </summary>
    [JsonProperty("validpoistiontime")]
    [JsonPropertyName("validpoistiontime")]
    public virtual long ValidPositionTime { get; set; }

    /// <summary>
    ///   停留时间
    /// </summary>
    [JsonProperty("parkduration")]
    [JsonPropertyName("parkduration")]
    public virtual long ParkDuration { get; set; }

    /// <summary>
    /// 设备状态压缩值(32位整数，低位在前)
    /// </summary>
    [JsonProperty("status")]
    [JsonPropertyName("status")]
    public virtual long Status { get; set; }

    /// <summary>
    /// 设备状态描述(逗号分隔)
    /// </summary>
    [JsonProperty("strstatus")]
    [JsonPropertyName("strstatus")]
    public virtual string StrStatus { get; set; }


    /// <summary>
    /// 报警压缩值(32位整数，低位在前)
    /// </summary>
    [JsonProperty("alarm")]
    [JsonPropertyName("alarm")]
    public virtual long Alarm { get; set; }

    /// <summary>
    /// 报警描述(逗号分隔)
    /// </summary>
    [JsonProperty("stralarm")]
    [JsonPropertyName("stralarm")]
    public virtual string StrAlarm { get; set; }

    /// <summary>
    /// 数据来源，GPS_3G/GPS_4G/GPS/UNKNOWN等
    /// </summary>
    [JsonProperty("gotsrc")]
    [JsonPropertyName("gotsrc")]
    public virtual string GotSrc { get; set; }


    /// <summary>
    /// GPRS信号强度
    /// </summary>
    [JsonProperty("rxlevel")]
    [JsonPropertyName("rxlevel")]
    public virtual int RxLevel { get; set; }

    /// <summary>
    /// 电压值（单位：V）
    /// </summary>
    [JsonProperty("voltagev")]
    [JsonPropertyName("voltagev")]
    public virtual double VoltageV { get; set; }

    /// <summary>
    /// 电压百分比
    /// </summary>
    [JsonProperty("voltagepercent")]
    [JsonPropertyName("voltagepercent")]
    public virtual int VoltagePercent { get; set; }

    /// <summary>
    /// 有效卫星数量
    /// </summary>
    [JsonProperty("gpsvalidnum")]
    [JsonPropertyName("gpsvalidnum")]
    public virtual int GpsValidNum { get; set; }

    /// <summary>
    /// 当前IO状态（暂不知道具体含义）
    /// </summary>
    [JsonProperty("iostatus")]
    [JsonPropertyName("iostatus")]
    public virtual int IoStatus { get; set; }

    /// <summary>
    /// 旋转状态（暂不知道具体含义）
    /// </summary>
    [JsonProperty("rotatestatus")]
    [JsonPropertyName("rotatestatus")]
    public virtual RotateStatus RotateStatus { get; set; }

    /// <summary>
    /// 上报模式
    /// </summary>
    [JsonProperty("reportmode")]
    [JsonPropertyName("reportmode")]
    public virtual ReportMode ReportMode { get; set; }

    /// <summary>
    /// 设备附加数据
    /// </summary>
    [JsonProperty("fuledata")]
    [JsonPropertyName("fuledata")]
    public virtual UniFuelData? FuelData { get; set; }

    /// <summary>
    /// 温度状态
    /// </summary>
    [JsonProperty("tempdata")]
    [JsonPropertyName("tempdata")]
    public virtual SuperviseTemp? TempData { get; set; }

    /// <summary>
    /// DeviceAlarm is the one nested object without a summary; because both serializers leave a
    /// missing property at its default, it stays null when the "devicealarm" key is absent.
    /// </summary>
    [JsonProperty("devicealarm")]
    [JsonPropertyName("devicealarm")]
    public virtual AlarmMessage? DeviceAlarm { get; set; }

    /// <summary>
    /// 报警原始状态
    /// </summary>
    public virtual UniAlarm UniAlarm => UniAlarm.ConvertFromJT(Alarm);
}
