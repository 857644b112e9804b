/*
 * Shape kinds with fixed numeric codes; no member is 4, so casting 4 yields an undefined value.
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

public enum GeometryType
{
    [Description("圆形")]
    Circle = 1,

    [Description("多边形")]
    Polygon = 2,

    [Description("区域")]
    Region = 3,

    [Description("线路")]
    Route = 5,
}
