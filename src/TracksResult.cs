using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// 坐标
/// </summary>
public class TracksResult : IEntity
{
    /// <summary>
    /// 更新时间
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("updatetime")]
    [Newtonsoft.Json.JsonProperty("updatetime")]
    public virtual long UpdateTime { get; set; }
    /// <summary>
    /// 纬度
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("callat")]
    [Newtonsoft.Json.JsonProperty("callat")]
    public virtual double Callat { get; set; }
    /// <summary>
    /// 经度
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("callon")]
    [Newtonsoft.Json.JsonProperty("callon")]
    public virtual double Callon { get; set; }
    /// <summary>
    /// 速度
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("speed")]
    [Newtonsoft.Json.JsonProperty("speed")]
    public virtual double Speed {  get; set; }
    /// <summary>
    /// adc采集数据0
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("ad0")]
    [Newtonsoft.Json.JsonProperty("ad0")]
    public virtual int Ad0 { get; set; }
    /// <summary>
    /// adc采集数据1
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("ad1")]
    [Newtonsoft.Json.JsonProperty("ad1")]
    public virtual int Ad1 { get; set; }
}
