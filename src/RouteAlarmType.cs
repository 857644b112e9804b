/*
 * Route alarm modes are numbered from 1, so the default value 0 matches no member.
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

public enum RouteAlarmType
{
    [Description("偏离线路持续报警")]
    ContinuousDeviation = 1,

    [Description("驶入线路持续报警")]
    ContinuousEntry = 2,

    [Description("偏离线路报警一次")]
    SingleDeviation = 3,

    [Description("驶入线路报警一次")]
    SingleEntry = 4
}
