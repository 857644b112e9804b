using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// 监管温度扩展
/// </summary>
public class SuperviseTemp : IEntity
{
    /// <summary>
    /// 监管温度1
    /// </summary>
    [JsonPropertyName("temp1")]
    [Newtonsoft.Json.JsonProperty("temp1")]
    public virtual int Temp1 { get; set; }
    /// <summary>
    /// 监管温度2
    /// </summary>
    [JsonPropertyName("temp2")]
    [Newtonsoft.Json.JsonProperty("temp2")]
    public virtual int Temp2 { get; set; }
    /// <summary>
    /// 监管温度3
    /// </summary>
    [JsonPropertyName("temp3")]
    [Newtonsoft.Json.JsonProperty("temp3")]
    public virtual int Temp3 { get; set; }
    /// <summary>
    /// 监管温度4
    /// </summary>
    [JsonPropertyName("temp4")]
    [Newtonsoft.Json.JsonProperty("temp4")]
    public virtual int Temp4 { get; set; }
    /// <summary>
    /// 监管湿度1
    /// </summary>
    [JsonPropertyName("humi1")]
    [Newtonsoft.Json.JsonProperty("humi1")]
    public virtual int Humi1 { get; set; }
    /// <summary>
    /// 监管湿度2
    /// </summary>
    [JsonPropertyName("humi2")]
    [Newtonsoft.Json.JsonProperty("humi2")]
    public virtual int Humi2 { get; set; }
    /// <summary>
    /// 检查温度值是否有效
    /// </summary>
    public virtual bool IsTemperatureValid(int tempValue)
    {
        // The service sends 65535 as a sentinel for a temperature probe with no reading; any other
        // value, including negatives and zero, counts as valid. Check each of Temp1 to Temp4 with
        // this before use.
        return tempValue != 65535; // 65535表示无效
    }

    /// <summary>
    /// 检查湿度值是否有效
    /// </summary>
    public virtual bool IsHumidityValid(int humiValue)
    {
        // A humidity of -1 marks a missing reading; every other value, zero included, passes, so
        // out-of-range values are not caught here.
        return humiValue != -1; // -1表示无效
    }
}
