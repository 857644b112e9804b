/*
 * Holds one device alarm report as a plain data record, with each property mapped to a lowercase
 * JSON key under both Newtonsoft and System.Text.Json so either serializer reads and writes the
 * same shape. Position, time and alarm fields are stored as sent, and the only logic is the
 * read-only UniAlarm view derived from the Alarm bit field.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// Every property is virtual, so a subclass or proxy can override any of them without changing the
/// JSON keys.
/// </summary>
public class AlarmMessage : IEntity
{
    /// <summary>
    /// 设备ID
    /// </summary>
    [JsonProperty("deviceid")]
    [JsonPropertyName("deviceid")]
    public virtual string DeviceId { get; set; }

    /// <summary>
    /// 到达UTC时间：使用标准JSON反序列化时会得到起个long类型值，请用SerializerUtility.Deserialize<dynamic>(json)来反序列化
    /// DateTime.UtcNow.ToMillisecondsTimestamp();
    /// </summary>
    [JsonProperty("arrivedtime")]
    [JsonPropertyName("arrivedtime")]
    public virtual long ArrivedTime { get; set; }

    /// <summary>
    /// 更新UTC时间
    /// </summary>
    [JsonProperty("updatetime")]
    [JsonPropertyName("updatetime")]
    public virtual long UpdateTime { get; set; }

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
    /// 速度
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
    /// 航向
    /// </summary>
    [JsonProperty("course")]
    [JsonPropertyName("course")]
    public virtual int Course { get; set; }

    /// <summary>
    /// 总里程
    /// </summary>
    [JsonProperty("totaldistance")]
    [JsonPropertyName("totaldistance")]
    public virtual int TotalDistance { get; set; }

    /// <summary>
    /// 报警类型 0 标准，3.否自定义
    /// </summary>
    [JsonProperty("alarmtype")]
    [JsonPropertyName("alarmtype")]
    public virtual int AlarmType { get; set; }

    /// <summary>
    /// 报警表示，报警标志位 具体意义参考JT808协议
    /// </summary>
    [JsonProperty("alarm")]
    [JsonPropertyName("alarm")]
    public virtual long Alarm { get; set; }

    /// <summary>
    /// 报警字符串描述，多个由";"分隔
    /// </summary>
    [JsonProperty("stralarm")]
    [JsonPropertyName("stralarm")]
    public virtual string StrAlarm { get; set; }

    /// <summary>
    /// Kept as a raw long like ArrivedTime; nothing here converts it to a date, so callers do any
    /// conversion themselves.
    /// </summary>
    [JsonProperty("startalarmtime")]
    [JsonPropertyName("startalarmtime")]
    public virtual long StartAlarmTime { get; set; }

    [JsonProperty("lastalarmtime")]
    [JsonPropertyName("lastalarmtime")]
    public virtual long LastAlarmTime { get; set; }

    /// <summary>
    /// A plain count copied from the payload; no code here keeps it in step with the start and last
    /// alarm times.
    /// </summary>
    [JsonProperty("alarmcount")]
    [JsonPropertyName("alarmcount")]
    public virtual int AlarmCount { get; set; }

    /// <summary>
    /// Has no setter and no backing field, so it is rebuilt from Alarm on each read and follows any
    /// change to Alarm.
    /// </summary>
    public virtual UniAlarm UniAlarm
    {
        get
        {
            return UniAlarm.ConvertFromJT(Alarm);
        }
    }
}
