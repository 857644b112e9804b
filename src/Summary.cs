using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// 统计信息
/// </summary>
public class Summary : IEntity
{
    /// <summary>
    /// 设备ID
    /// </summary>
    [JsonPropertyName("deviceid")]
    [Newtonsoft.Json.JsonProperty("deviceid")]
    public virtual string DeviceId { get; set; }
    /// <summary>
    /// 总里程
    /// </summary>
    [JsonPropertyName("totaldistance")]
    [Newtonsoft.Json.JsonProperty("totaldistance")]
    public virtual int TotalDistance { get; set; }
    /// <summary>
    /// 燃油
    /// </summary>
    [JsonPropertyName("totaloil")]
    [Newtonsoft.Json.JsonProperty("totaloil")]
    public virtual int TotalOil { get; set; }
    /// <summary>
    /// 总工时
    /// </summary>
    [JsonPropertyName("totalacc")]
    [Newtonsoft.Json.JsonProperty("totalacc")]
    public virtual int TotalAcc { get; set; }
}
