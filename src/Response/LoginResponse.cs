/*
 * Carries the access token and server ID from a login together with status and cause; check
 * IsSuccessful before reading Token.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class LoginResponse:BaseResponse
{
    /// <summary>
    /// 调用API需要的访问token
    /// </summary>
    [JsonProperty("token")]
    [JsonPropertyName("token")]
    public string Token { get; set; }

    /// <summary>
    /// 服务器ID
    /// </summary>
    [JsonProperty("serverid")]
    [JsonPropertyName("serverid")]
    public int ServerId { get; set; }
}
