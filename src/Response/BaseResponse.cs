/*
 * Holds the status code and failure text shared by the derived responses; IsSuccessful is computed
 * from Status and hidden from all three serializers.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Response;

/// <summary>
/// Only status 0 counts as success, so 1 or -1 gives false; the members are virtual, so subclasses
/// may redefine the check.
/// </summary>
public abstract class BaseResponse : IResponse
{
    /// <summary>
    /// 响应状态(0：成功，其它：失败)
    /// </summary>
    [JsonProperty("status")]
    [JsonPropertyName("status")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 失败描述
    /// </summary>
    [JsonProperty("cause")]
    [JsonPropertyName("cause")]
    public virtual string Cause { get; set; }

     /// <summary>
    /// 是否成功相应
    /// </summary>
    [IgnoreDataMember]  
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public virtual bool IsSuccessful => Status == 0;
}
