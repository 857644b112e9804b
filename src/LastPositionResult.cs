/*
 * Holds a device's latest position report: coordinates, heading, speed, mileage, fuel, rotation
 * and motion flags, plus parking place and timing. Unlike AlarmMessage, its times bind straight to
 * DateTime rather than raw longs, so the incoming values must be in a form the chosen serializer
 * accepts as a date.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    /// <summary>
    /// The validpoistiontime key keeps that spelling; it must match the payload for
    /// ValidPositionTime to bind.
    /// </summary>
    public class LastPositionResult : IEntity
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        [JsonProperty("deviceid")]
        [JsonPropertyName("deviceid")]
        public virtual string DeviceId { get; set; }

        /// <summary>
        /// Paired with Callon as this report's coordinate; neither has a range check, so any
        /// numeric value in the payload is accepted.
        /// </summary>
        [JsonProperty("callat")]
        [JsonPropertyName("callat")]
        public virtual double Callat { get; set; }

        [JsonProperty("callon")]
        [JsonPropertyName("callon")]
        public virtual double Callon { get; set; }

        [JsonProperty("altitude")]
        [JsonPropertyName("altitude")]
        public virtual double Altitude { get; set; }

        /// <summary>
        /// A whole number here, while Speed and TotalDistance are doubles; AlarmMessage instead
        /// keeps TotalDistance as an int.
        /// </summary>
        [JsonProperty("course")]
        [JsonPropertyName("course")]
        public virtual int Course { get; set; }

        /// <summary>
        /// 速度
        /// 直接取GPS的速度，并换算成 km/h
        /// </summary>
        [JsonProperty("speed")]
        [JsonPropertyName("speed")]
        public virtual double Speed { get; set; }

        /// <summary>
        /// 当前设备的累计里程数
        /// </summary>
        [JsonProperty("totaldistance")]
        [JsonPropertyName("totaldistance")]
        public virtual double TotalDistance { get; set; }

        /// <summary>
        /// Taken as an int exactly as sent; no scaling is applied in this class.
        /// </summary>
        [JsonProperty("totaloil")]
        [JsonPropertyName("totaloil")]
        public virtual int Totaloil { get; set; }

        /// <summary>
        /// 是否没转眼(-2：没通电；-1：已通电；0 停止，1运转)
        /// </summary>
        [JsonProperty("rotatestatus")]
        [JsonPropertyName("rotatestatus")]
        public virtual sbyte RotateStatus { get; set; }

        /// <summary>
        /// 移动  0：设备停止；1：以设备当前速度在行驶
        /// </summary>
        [JsonProperty("moving")]
        [JsonPropertyName("moving")]
        public virtual int Moving { get; set; }

        /// <summary>
        /// 停车纬度
        /// 注：非停车状态下为当前位置的纬度
        /// </summary>
        [JsonProperty("parklat")]
        [JsonPropertyName("parklat")]
        public virtual double ParkLat { get; set; }

        /// <summary>
        /// 停车经度
        /// </summary>
        [JsonProperty("parklon")]
        [JsonPropertyName("parklon")]
        public virtual double ParkLon { get; set; }

        /// <summary>
        /// 停车开始时间
        /// 注：非停车状态时为停车结束时间
        /// </summary>
        [JsonProperty("parktime")]
        [JsonPropertyName("parktime")]
        public virtual DateTime ParkTime { get; set; }

        /// <summary>
        /// 停车时长（秒）
        /// </summary>
        [JsonProperty("parkduration")]
        [JsonPropertyName("parkduration")]
        public virtual long ParkDuration { get; set; }

        /// <summary>
        /// 定位时间
        /// </summary>
        [JsonProperty("validpoistiontime")]
        [JsonPropertyName("validpoistiontime")]
        public virtual DateTime ValidPositionTime { get; set; }
    }
}
