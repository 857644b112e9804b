using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// 统计油耗和工时对象
/// </summary>
public class ReportOilManHourByTime : IEntity
{
    /// <summary>
    /// 设备ID
    /// </summary>
    [JsonPropertyName("deviceid")]
    [Newtonsoft.Json.JsonProperty("deviceid")]
    public virtual string DeviceId { get; set; }
    /// <summary>
    /// 总的统计数据
    /// </summary>
    [JsonPropertyName("summary")]
    [Newtonsoft.Json.JsonProperty("summary")]
    public virtual Summary Summary { get; set; }
}
