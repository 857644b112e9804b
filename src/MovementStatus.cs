/*
 * Two movement states numbered by position: Stationary is 0 and Moving is 1.
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

public enum MovementStatus
{
    [Description("静止")]
    Stationary,

    [Description("运动中")]
    Moving,
}
