/*
 * Extends the group-name request with the group's integer ID as "categoryid", so a serialized body
 * holds both "name" and "categoryid".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class EditGeoFenceGroupRequest:AddGeoFenceGroupRequest
{
    /// <summary>
    /// 分组ID
    /// </summary>
    [JsonProperty("categoryid")]
    [JsonPropertyName("categoryid")]
    [Required(ErrorMessage = "分组ID不能为空")]
    public int CategoryId { get; set; }
}
