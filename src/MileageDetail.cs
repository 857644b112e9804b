using System;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// 里程详单
/// </summary>
public class MileageDetail : IEntity
{
    /// <summary>
    /// 统计日
    /// </summary>
    [JsonPropertyName("statisticsday")]
    [Newtonsoft.Json.JsonProperty("statisticsday")]
    public virtual string StatisticsDay { get; set; }
    /// <summary>
    /// 最大总里程
    /// </summary>
    [JsonPropertyName("maxtotaldistance")]
    [Newtonsoft.Json.JsonProperty("maxtotaldistance")]
    public virtual int MaxTotalDistance { get; set; }
    /// <summary>
    /// 最小总里程
    /// </summary>
    [JsonPropertyName("mintotaldistance")]
    [Newtonsoft.Json.JsonProperty("mintotaldistance")]
    public virtual int MinTotalDistance { get; set; }
    /// <summary>
    /// 总里程数
    /// </summary>
    [JsonPropertyName("totaldistance")]
    [Newtonsoft.Json.JsonProperty("totaldistance")]
    public virtual double TotalDistance { get; set; }
    /// <summary>
    /// 开始时间
    /// </summary>
    [JsonPropertyName("starttime")]
    [Newtonsoft.Json.JsonProperty("starttime")]
    public virtual DateTime StartTime { get; set; }
    /// <summary>
    /// 结束时间
    /// </summary>
    [JsonPropertyName("endtime")]
    [Newtonsoft.Json.JsonProperty("endtime")]
    public virtual DateTime EndTime { get; set; }
    /// <summary>
    /// 油耗100KM
    /// </summary>
    [JsonPropertyName("oilper100km")]
    [Newtonsoft.Json.JsonProperty("oilper100km")]
    public virtual decimal Oilper100Km { get; set; }
    /// <summary>
    /// 行驶时油耗
    /// </summary>
    [JsonPropertyName("runoilper100km")]
    [Newtonsoft.Json.JsonProperty("runoilper100km")]
    public virtual decimal RunOilper100Km { get; set; }
    /// <summary>
    /// 怠速油耗
    /// </summary>
    [JsonPropertyName("oilperhour")]
    [Newtonsoft.Json.JsonProperty("oilperhour")]
    public virtual decimal OilperHour { get; set; }
    /// <summary>
    /// 平均速度
    /// </summary>
    [JsonPropertyName("avgspeed")]
    [Newtonsoft.Json.JsonProperty("avgspeed")]
    public virtual double AvgSpeed { get; set; }
    /// <summary>
    /// 总工时
    /// </summary>
    [JsonPropertyName("totalacc")]
    [Newtonsoft.Json.JsonProperty("totalacc")]
    public virtual int TotalAcc { get; set; }
}
