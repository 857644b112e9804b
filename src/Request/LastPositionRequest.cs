/*
 * Queries the latest positions of a user's devices, using the same "lastquerypositiontime" key
 * that LastPositionResponse reads back.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// DeviceIds is required, and Required rejects null but accepts an empty collection, so send an
/// empty list for the all-devices case.
/// </summary>
public class LastPositionRequest:IRequest
{
    /// <summary>
    /// 需要查询的用户名
    /// </summary>
    [JsonProperty("username")]
    [JsonPropertyName("username")]
    [Required(ErrorMessage = "需要查询的用户名")]
    public string UserName { get; set; }
    
    /// <summary>
    /// 设备序列号列表,如果为空代表账号下的全部设备
    /// </summary>
    [JsonProperty("deviceids")]
    [JsonPropertyName("deviceids")]
    [Required(ErrorMessage = "设备序列号列表，如果为空代表账号下的全部设备")]
    public IEnumerable<string> DeviceIds { get; set; }
    
    /// <summary>
    /// 客户端时间
    /// </summary>
    [JsonProperty("lastquerypositiontime")]
    [JsonPropertyName("lastquerypositiontime")]
    public long LastQueryPositionTime { get; set; }
}
