/*
 * Rotation states with explicit codes; default(RotateStatus) is Unknown (0), not Invalid (-1).
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

public enum RotateStatus
{
    [Description("无效")]
    Invalid = -1,

    [Description("未知")]
    Unknown = 0,

    [Description("正转")]
    Forward = 1,

    [Description("反转")]
    Reverse = 2,

    [Description("停转")]
    Stopped = 3,
}
