using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

/// <summary>
/// 获取安全token的响应
/// </summary>
[Serializable]
public class AccessTokenResponse : IResponse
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
