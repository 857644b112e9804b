/*
 * Pairs the server timestamp "lastquerypositiontime" with the device position records, on top of
 * the shared status fields; the key matches the one LastPositionRequest sends.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

public class LastPositionResponse:BaseResponse
{
    /// <summary>
    /// 服务器时间戳
    /// </summary>
    [JsonProperty("lastquerypositiontime")]
    [JsonPropertyName("lastquerypositiontime")]
    public long LastQueryPositionTime { get; set; }
    
    /// <summary>
 /// 当前位置信息
 /// </summary>
    [JsonProperty("records")]
    [JsonPropertyName("records")]
    public IEnumerable<LastPositionResult> Records { get; set; }
}
