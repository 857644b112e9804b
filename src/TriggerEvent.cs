using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// Actions applied on fence entry or exit. PlatformAlert is 0, so an unset value means notification
/// only, with no power cut.
/// </summary>
public enum TriggerEvent
{
    [Description("平台提醒")]
    PlatformAlert = 0,

    [Description("出围栏断油电")]
    ExitFencePowerOff = 11,

    [Description("进围栏断油电")]
    EnterFencePowerOff = 21,

    [Description("出断进恢复")]
    ExitPowerOffEnterRestore = 31,

    [Description("出恢复进断")]
    ExitRestoreEnterPowerOff = 41
}
