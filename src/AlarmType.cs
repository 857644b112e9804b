/*
 * Enumerates the alarm and event kinds a device can raise. Each member carries a Chinese
 * Description attribute that can be read back through reflection as display text. For many members
 * that text also says how the flag clears: either after a reply is received, or only once the
 * alarm condition itself ends.
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// Members have no explicit values, so each one's number is its position counting from zero:
/// EmergencyAlarm is 0 and SpeedAlarm is 1. Inserting, removing or reordering a member shifts the
/// number of every member after it.
/// </summary>
public enum AlarmType
{
    [Description("紧急报警，触动报警开关后触发 收到应答后清零")]
    EmergencyAlarm,

    [Description("超速报警 标志维持至报警条件解除")]
    SpeedAlarm,

    [Description("疲劳驾驶 标志维持至报警条件解除")]
    FatigueDrivingAlarm,

    [Description("危险预警 收到应答后清零")]
    DangerWarning,

    [Description("GNSS 模块发生故障 标志维持至报警条件解除")]
    GnssFault,

    [Description("GNSS 天线未接或被剪断 标志维持至报警条件解除")]
    GnssAntennaFault,

    [Description("GNSS 天线短路 标志维持至报警条件解除")]
    GnssAntennaShortCircuit,

    [Description("终端主电源欠压 标志维持至报警条件解除")]
    MainPowerLow,

    [Description("终端主电源掉电 标志维持至报警条件解除")]
    MainPowerOff,

    [Description("终端 LCD 或显示器故障 标志维持至报警条件解除")]
    LcdFault,

    [Description("TTS 模块故障 标志维持至报警条件解除")]
    TtsFault,

    [Description("摄像头故障 标志维持至报警条件解除")]
    CameraFault,

    [Description("道路运输证 IC 卡模块故障 标志维持至报警条件解除")]
    TransportIcFault,

    [Description("超速预警 标志维持至报警条件解除")]
    SpeedWarning,

    [Description("疲劳驾驶预警 标志维持至报警条件解除")]
    FatigueDrivingWarning,

    [Description("违规行驶报警 2019新增")]
    IllegalDrivingAlarm,

    [Description("胎压预警 2019新增")]
    TirePressureWarning,

    [Description("右转盲区异常报警")]
    RightTurnBlindArea,

    [Description("当天累计驾驶超时 标志维持至报警条件解除")]
    DrivingOverTime,

    [Description("超时停车 标志维持至报警条件解除")]
    ParkOverTime,

    [Description("进出区域 收到应答后清零")]
    InOutArea,

    [Description("进出路线 收到应答后清零")]
    InOutLine,

    [Description("路段行驶时间不足/过长 收到应答后清零")]
    RoadTravelFault,

    [Description("路线偏离报警 标志维持至报警条件解除")]
    RouteDeviation,

    [Description("车辆 VSS 故障 标志维持至报警条件解除")]
    VssFault,

    [Description("车辆油量异常 标志维持至报警条件解除")]
    OilMassAbnormal,

    [Description("车辆被盗(通过车辆防盗器) 标志维持至报警条件解除")]
    Stolen,

    [Description("车辆非法点火 收到应答后清零")]
    UnexpectedFire,

    [Description("车辆非法位移 收到应答后清零")]
    UnexpectedMoving,

    [Description("碰撞预警 标志维持至报警条件解除")]
    CollisionWarning,

    [Description("侧翻预警 标志维持至报警条件解除")]
    RolloverWarning,

    /// <summary>
    /// The description says the terminal does not judge illegal door opening when no area is set,
    /// so this alarm only appears once an area exists.
    /// </summary>
    [Description("非法开门报警（终端未设置区域时，不判断非法开门）")]
    UnexpectedOpenDoorAlarm,

    /// <summary>
    /// AccSwitchOff and AccSwitchOn are not adjacent, so their numbers are not consecutive and
    /// cannot be paired by adding one.
    /// </summary>
    [Description("ACC切换到关报警")]
    AccSwitchOff,

    [Description("震动报警")]
    Vibrate,

    [Description("进围栏报警")]
    InFence,

    [Description("出围栏报警")]
    OutFence,

    [Description("急加速")]
    HarshAcceleration,

    [Description("急减速")]
    HarshBraking,

    [Description("开机报警")]
    Startup,

    [Description("Acc切换到打开")]
    AccSwitchOn,

    [Description("换卡提醒")]
    ChangeSim,

    [Description("关机报警")]
    Shutdown,

    [Description("拆卸报警")]
    Removed,

    [Description("低电关机报警")]
    LowBatteryShutDown,

    [Description("声控报警")]
    SoundSensor,

    [Description("伪基站报警")]
    FakeCell,

    [Description("开盖报警")]
    RemoveFront,

    /// <summary>
    /// ThresholdLow and ThresholdFull each cover oil, temperature and load together, so the member
    /// alone does not say which quantity crossed the threshold.
    /// </summary>
    [Description("阈值低报警 油液 温度 载重")]
    ThresholdLow,

    [Description("阈值满报警 油液 温度 载重")]
    ThresholdFull,

    [Description("急转弯报警")]
    SharpCornering,

    [Description("内部电池低电报警")]
    LowBatteryInner,

    [Description("进入深度休眠")]
    DeepSleep,

    [Description("加油报警")]
    AddOil,

    [Description("漏油报警")]
    LeakOil,

    /// <summary>
    /// This is the reverse-rotation alarm event, separate from RotateStatus.Reverse, which belongs
    /// to another enum with its own numbering.
    /// </summary>
    [Description("反转")]
    RevertRotate,

    [Description("油杆掉电")]
    LostOil,

    [Description("光感报警")]
    LightSense,

    [Description("开始漏油报警")]
    StartLeakOil,

    [Description("obd 错误码报警")]
    ObdErrorCode,

    [Description("离线报警")]
    OffLine,

    /// <summary>
    /// CheckIn and CheckOut are manual clock-in and clock-out entries, covering either work start
    /// or finish or entering or leaving.
    /// </summary>
    [Description("人工打卡 上班 或者进入")]
    CheckIn,

    [Description("人工打卡 下班 或者退出")]
    CheckOut
}
