using System.ComponentModel;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

///<summary>
/// 登录来源
///</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum LoginSource
{
    ///<summary>
    /// Android设备
    ///</summary>
    [Description("Android设备")]
    ANDROID,

    ///<summary>
    /// iPhone设备
    ///</summary>
    [Description("iPhone设备")]
    IPHONE,

    ///<summary>
    /// 网页端
    ///</summary>
    [Description("网页端")]
    WEB,

    ///<summary>
    /// 微信登录
    ///</summary>
    [Description("微信登录")]
    WEIXIN
}
