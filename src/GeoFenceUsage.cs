/*
 * Marks whether a geofence is used for entry and exit detection or for trip counting.
 */
using System.ComponentModel;

namespace RenneVik.Earthwork.Gps51;

public enum GeoFenceUsage
{
    [Description("进出围栏")]
    FenceDetection,

    [Description("趟数统计")]
    TripCounting
}
