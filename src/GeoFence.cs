using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    /// <summary>
    /// Geofence create request in the external service's field names. The numeric suffix on each
    /// property name (1, 2, 3, 5) matches the fence type that uses it, as listed below.
    /// </summary>
    public class GeoFence : IEntity
    {
        /// <summary>
        /// 参数名 type 类型 需要 描述 
        /// name string 是  电子围栏名称 （关联规则必须要唯一） 
        /// categoryid int 是 围栏分组ID 
        /// type int 是 围栏类型 （1:圆形；2：多边形；3：行政区域；4：矩形；5：线路） 
        /// useas int 是 用途类型 （-1报警提示；1禁飞区 ；2限飞区；3风险区；4核查区）三种用途类型 
        /// triggerevent int 是 触发事件（1进入报警；2驶出报警；3区域内报警）三种触发事件
        /// lat1 decimal 围栏中心点（圆形 必须) 
        /// lon1 decimal 围栏中心点（圆形 必须 ） 
        /// radius1 decimal 围栏半径（圆形 必须 ） 
        /// points2 分割符";",格式：经度,纬度;经度,纬度 最少三个点围成  (多边形 线路 必须) 
        /// provinceindex3 int 省级地区编号(国标码) 必须 行政区域 
        /// cityindex3 int 市级地区编号(国标码) 
        /// areaindex3 int 县级地区编号(国标码) 
        /// provincestr3 string 省级地区编号名称 
        /// citystr3 string 市级地区编号名称 
        /// areastr3 string  县级地区编号名称 
        /// adcode3 string 高德地图行政区域adcode 
        /// remark String 备注
        /// 规则自动创建生效(1 是 0 否) 仅围栏的用途包含 报警提示 的行政区域围栏（对应规则联动）
        /// distance5 int  偏航距离
        /// alarmtype5 int 报警类型(1偏移距离过远;2偏移距离过近)
        /// </summary>
        [Required(ErrorMessage = "围栏名称不能为空")]
        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        [Required(ErrorMessage = "分组ID不能为空")]
        [JsonProperty("categoryid")]
        [JsonPropertyName("categoryid")]
        public int CategoryId { get; set; }

        /// <summary>
        /// Range limits the numeric type value to 1–5, matching the five fence types in the table
        /// above.
        /// </summary>
        [Required(ErrorMessage = "围栏类型不能为空")]
        [Range(1, 5, ErrorMessage = "无效的围栏类型")]
        [JsonProperty("type")]
        [JsonPropertyName("type")]
        public GeometryType Type { get; set; }

        [Required(ErrorMessage = "用途类型不能为空")]
        [JsonProperty("useas")]
        [JsonPropertyName("useas")]
        public GeoFenceUsage UseAs { get; set; }

        [Required(ErrorMessage = "触发事件不能为空")]
        [JsonProperty("triggerevent")]
        [JsonPropertyName("triggerevent")]
        public TriggerEvent TriggerEvent { get; set; }

        /// <summary>
        /// Latitude, Longitude and Radius are nullable so that they can be left unset for
        /// non-circular fences.
        /// </summary>
        [JsonProperty("lat1")]
        [JsonPropertyName("lat1")]
        public double? Latitude { get; set; }

        [JsonProperty("lon1")]
        [JsonPropertyName("lon1")]
        public double? Longitude { get; set; }

        [JsonProperty("radius1")]
        [JsonPropertyName("radius1")]
        public int? Radius { get; set; }

        /// <summary>
        /// The table above describes this as semicolon-separated "lon,lat" pairs. GetPoints and
        /// SetPoints, however, read and write it as a JSON array of points.
        /// </summary>
        [JsonProperty("points2")]
        [JsonPropertyName("points2")]
        public string Points { get; set; }

        [JsonProperty("provinceindex3")]
        [JsonPropertyName("provinceindex3")]
        public int? ProvinceIndex { get; set; }

        [JsonProperty("cityindex3")]
        [JsonPropertyName("cityindex3")]
        public int? CityIndex { get; set; }

        [JsonProperty("areaindex3")]
        [JsonPropertyName("areaindex3")]
        public int? AreaIndex { get; set; }

        [JsonProperty("provincestr3")]
        [JsonPropertyName("provincestr3")]
        public string ProvinceName { get; set; }

        [JsonProperty("citystr3")]
        [JsonPropertyName("citystr3")]
        public string CityName { get; set; }

        [JsonProperty("areastr3")]
        [JsonPropertyName("areastr3")]
        public string AreaName { get; set; }

        [JsonProperty("adcode3")]
        [JsonPropertyName("adcode3")]
        public string AdCode { get; set; }

        /// <summary>
        /// 偏航距离
        /// </summary>
        [JsonProperty("distance5")]
        [JsonPropertyName("distance5")]
        public int? RouteOffset { get; set; }

        /// <summary>
        /// 报警类型
        /// </summary>
        [JsonProperty("alarmtype5")]
        [JsonPropertyName("alarmtype5")]
        public RouteAlarmType? RouteAlarmType { get; set; }

        /// <summary>
        /// Returns Polygon.Empty when Points is blank. Otherwise the stored JSON must hold at least
        /// three distinct points, or ToGeoPolygon throws.
        /// </summary>
        public NetTopologySuite.Geometries.Polygon GetPoints()
        {
            if (!string.IsNullOrWhiteSpace(Points))
            {
                var pointsCollection = JsonConvert.DeserializeObject<Polygon>(Points, JsonConstant.CacheSerializerSettings);

                return pointsCollection.ToGeoPolygon();
            }
            return NetTopologySuite.Geometries.Polygon.Empty;
        }

        public void SetPoints(NetTopologySuite.Geometries.Polygon polygon)
        {
            // ToPolygon drops the closing coordinate. The stored JSON therefore holds an open
            // ring, and GetPoints closes it again.
            Points = JsonConvert.SerializeObject(NetTopologySuite.Geometries.GeometryExtentions.ToPolygon(polygon), JsonConstant.CacheSerializerSettings);
        }
    }
}
