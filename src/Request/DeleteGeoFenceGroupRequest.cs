/*
 * Identifies a geofence group by its integer ID, sent as "categoryid" under both Newtonsoft.Json
 * and System.Text.Json and marked required.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class DeleteGeoFenceGroupRequest:IRequest
{
    /// <summary>
    /// 分组ID
    /// </summary>
    [JsonProperty("categoryid")]
    [JsonPropertyName("categoryid")]
    [Required(ErrorMessage = "分组ID不能为空")]
    public int CategoryId { get; set; }
}
