using System.ComponentModel;
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51;

///<summary>
/// 登录类型
///</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum LoginType
{
    ///<summary>
    /// 用户账号
    ///</summary>
    [Description("用户账号")]
    USER,

    ///<summary>
    /// 设备登录
    ///</summary>
    [Description("设备登录")]
    DEVICE
}
