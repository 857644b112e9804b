/*
 * Adds the fence ID, serialized as "geosystemrecordid", on top of all GeoFence fields inherited
 * through AddGeoFenceRequest.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class EditGeoFenceRequest:AddGeoFenceRequest
{
    /// <summary>
    /// 围栏ID
    /// </summary>
    [JsonProperty("geosystemrecordid")]
    [JsonPropertyName("geosystemrecordid")]
    [Required(ErrorMessage = "围栏ID不能为空")]
    public int Id { get; set; }
}
