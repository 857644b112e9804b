using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

/// <summary>
/// 获取安全token的请求
/// </summary>
public class LoginRequest:IRequest
{
    /// <summary>
    /// 用户名
    /// </summary>
    [JsonProperty("username")]
    [JsonPropertyName("username")]
    [Required(ErrorMessage = "用户名不能为空")]
    [StringLength(50, MinimumLength = 2, ErrorMessage = "用户名长度需在2-50字符之间")]
    public string Username { get; set; }
    
    /// <summary>
    /// MD5加密后的密码
    /// </summary>
    [JsonProperty("password")]
    [JsonPropertyName("password")]
    [Required(ErrorMessage = "密码不能为空")]
    [RegularExpression("^[a-f0-9]{32}$", ErrorMessage = "密码必须是有效的MD5哈希值")]
    public string Password { get; set; }
    
    /// <summary>
    /// 登录来源(1-WEB, 2-Mobile)没有指定可能会导致无法登录
    /// </summary>
    [JsonProperty("from")]
    [JsonPropertyName("from")]
    [Required(ErrorMessage = "登录来源不能为空")]
    public LoginSource From { get; set; }

    /// <summary>
    /// 系统类型(1-Android, 2-iOS)
    /// </summary>
    [JsonProperty("type")]
    [JsonPropertyName("type")]
    [Required(ErrorMessage = "登录类型不能为空")]
    public LoginType Type { get; set; }
}
