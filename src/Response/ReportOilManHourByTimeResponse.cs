/*
 * Wraps the per-device work-hour records under "records" alongside the inherited status and cause
 * fields.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class ReportOilManHourByTimeResponse:BaseResponse
{
    /// <summary>
    /// 各设备工时统计的详细数据
    /// </summary>
    [JsonProperty("records")]
    [JsonPropertyName("records")]
    public IEnumerable<ReportOilManHourByTime> Records { get; set; }
}
