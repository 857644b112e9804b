/*
 * Carries a new geofence group's name, serialized as "name" by both JSON libraries and marked
 * required for validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class AddGeoFenceGroupRequest:IRequest
{
    /// <summary>
    /// 分组名称
    /// </summary>
    [JsonProperty("name")]
    [JsonPropertyName("name")]
    [Required(ErrorMessage = "分组名称不能为空")]
    public string Name { get; set; }
}
