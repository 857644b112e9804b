/*
 * Targets one fence inside one group: the fence ID goes out as "geosystemrecordid" and the group
 * ID as "categoryid", both marked required. Both key names are set for Newtonsoft.Json and
 * System.Text.Json alike.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class DeleteGeoFenceRequest:IRequest
{
    /// <summary>
    /// 围栏ID
    /// </summary>
    [JsonProperty("geosystemrecordid")]
    [JsonPropertyName("geosystemrecordid")]
    [Required(ErrorMessage = "围栏ID不能为空")]
    public int Id { get; set; }
    
    /// <summary>
    /// 分组ID
    /// </summary>
    [JsonProperty("categoryid")]
    [JsonPropertyName("categoryid")]
    [Required(ErrorMessage = "分组ID不能为空")]
    public int CategoryId { get; set; }
}
