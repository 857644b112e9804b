using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// Reasons a device uploads a position, stored as short and numbered from zero in declared order.
/// </summary>
public enum ReportMode : short
{
    [Description("定时上报")]
    Timed,

    [Description("定距上报")]
    Distance,

    [Description("拐点上传")]
    TurningPoint,

    [Description("ACC状态改变上传")]
    AccStatusChange,

    [Description("从运动变为静止后补传最后一个定位点")]
    LastPointAfterStop,

    [Description("网络断开重连后上报之前最后一个有效上传点")]
    ReconnectLastPoint,

    [Description("星历更新强制上传GPS点")]
    EphemerisUpdate,

    [Description("按键上传定位点")]
    ButtonPress,

    [Description("开机上报位置信息")]
    PowerOn,

    /// <summary>
    /// Unused still occupies value 9, so removing it would shift StationaryWithTimeUpdate and every
    /// member after it down by one.
    /// </summary>
    [Description("未使用")]
    Unused,

    [Description("设备静止后上报最后的经纬度(时间更新)")]
    StationaryWithTimeUpdate,

    [Description("WIFI解析经纬度上传包")]
    WifiLocation,

    [Description("立即定位指令上报")]
    ImmediateLocation,

    /// <summary>
    /// This Stationary is value 13 of ReportMode and is unrelated to MovementStatus.Stationary.
    /// </summary>
    [Description("设备静止后上报最后的经纬度")]
    Stationary,

    [Description("GPSDUP上传(静止状态定时上传)")]
    GpsDup
}
