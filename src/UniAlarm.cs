/*
 * Converts a 64-bit alarm word into 62 named boolean flags and back, and turns the set flags into
 * space-separated Chinese or English label strings. ConvertFromJT expands the number into a bit
 * array through the Bits helpers, reverses it, and copies positions 0 to 61 into the fields.
 * ConvertToJT builds the same list of flags in the same order, pads it with one false entry,
 * reverses it and packs it into a number. GetAlarm and SetAlarm reach one flag at a time through
 * AlarmType. ConvertAlarmToStr and ConvertAlarmToStrEn decode a raw number with ConvertFromJT and
 * then pass the result to GetDescStr or GetDescStrEn.
 */
using RenneVik.Earthwork.Gps51.Utils;

using System;
using System.Linq;
using System.Text;

namespace RenneVik.Earthwork.Gps51
{
    /// <summary>
    /// UniAlarm
    /// </summary>
    public class UniAlarm
    {

        /// <summary>
        /// Position 0 of the reversed bit array in both JT conversions. Like every flag here, it is
        /// false on a new instance, so an unassigned flag and a cleared bit look the same.
        /// </summary>
        public bool EmergencyAlarm;

        /// <summary>
        /// Position 1 in both JT conversions.
        /// </summary>
        public bool SpeedAlarm;

        /// <summary>
        /// Position 2 in both JT conversions.
        /// </summary>
        public bool FatigueDrivingAlarm;

        /// <summary>
        /// Position 3 in both JT conversions.
        /// </summary>
        public bool DangerWarning;

        /// <summary>
        /// Position 4 in both JT conversions.
        /// </summary>
        public bool GnssFault;

        /// <summary>
        /// Position 5 in both JT conversions.
        /// </summary>
        public bool GnssAntennaFault;

        /// <summary>
        /// Position 6 in both JT conversions.
        /// </summary>
        public bool GnssAntennaShortCircuit;

        /// <summary>
        /// Position 7 in both JT conversions.
        /// </summary>
        public bool MainPowerLow;

        /// <summary>
        /// Position 8 in both JT conversions.
        /// </summary>
        public bool MainPowerOff;

        /// <summary>
        /// Position 9 in both JT conversions.
        /// </summary>
        public bool LcdFault;

        /// <summary>
        /// Position 10 in both JT conversions.
        /// </summary>
        public bool TtsFault;

        /// <summary>
        /// Position 11 in both JT conversions.
        /// </summary>
        public bool CameraFault;

        /// <summary>
        /// Position 12 in both JT conversions.
        /// </summary>
        public bool TransportIcFault;

        /// <summary>
        /// Position 13 in both JT conversions. It is a separate flag from SpeedAlarm at position 1,
        /// and each gets its own label.
        /// </summary>
        public bool SpeedWarning;

        /// <summary>
        /// Position 14 in both JT conversions. It is separate from FatigueDrivingAlarm at position
        /// 2.
        /// </summary>
        public bool FatigueDrivingWarning;

        /// <summary>
        /// Position 15 in both JT conversions.
        /// </summary>
        public bool IllegalDrivingAlarm;

        /// <summary>
        /// Position 16 in both JT conversions.
        /// </summary>
        public bool TirePressureWarning;

        /// <summary>
        /// Position 17 in both JT conversions.
        /// </summary>
        public bool RightTurnBlindArea;

        /// <summary>
        /// Position 18 in both JT conversions.
        /// </summary>
        public bool DrivingOverTime;

        /// <summary>
        /// Position 19 in both JT conversions.
        /// </summary>
        public bool ParkOverTime;

        /// <summary>
        /// Position 20 in both JT conversions. One flag covers both entering and leaving, so the
        /// label can't tell which happened.
        /// </summary>
        public bool InOutArea;

        /// <summary>
        /// Position 21 in both JT conversions. Like InOutArea, it has one flag for both directions.
        /// </summary>
        public bool InOutLine;

        /// <summary>
        /// Position 22 in both JT conversions.
        /// </summary>
        public bool RoadTravelFault;

        /// <summary>
        /// Position 23 in both JT conversions.
        /// </summary>
        public bool RouteDeviation;

        /// <summary>
        /// Position 24 in both JT conversions.
        /// </summary>
        public bool VssFault;

        /// <summary>
        /// Position 25 in both JT conversions. Its English label is "Fuel Mass Abnormal", not the
        /// field name.
        /// </summary>
        public bool OilMassAbnormal;

        /// <summary>
        /// Position 26 in both JT conversions.
        /// </summary>
        public bool Stolen;

        /// <summary>
        /// Position 27 in both JT conversions.
        /// </summary>
        public bool UnexpectedFire;

        /// <summary>
        /// Position 28 in both JT conversions.
        /// </summary>
        public bool UnexpectedMoving;

        /// <summary>
        /// Position 29 in both JT conversions.
        /// </summary>
        public bool CollisionWarning;

        /// <summary>
        /// Position 30 in both JT conversions.
        /// </summary>
        public bool RolloverWarning;

        /// <summary>
        /// Position 31 in both JT conversions.
        /// </summary>
        public bool UnexpectedOpenDoorAlarm;

        /// <summary>
        /// Position 32 in both JT conversions. AccSwitchOn at position 39 is an independent flag,
        /// so both can be set at once.
        /// </summary>
        public bool AccSwitchOff;

        /// <summary>
        /// Position 33 in both JT conversions.
        /// </summary>
        public bool Vibrate;

        /// <summary>
        /// Position 34 in both JT conversions. It is independent of OutFence at position 35.
        /// </summary>
        public bool InFence;

        /// <summary>
        /// Position 35 in both JT conversions.
        /// </summary>
        public bool OutFence;

        /// <summary>
        /// Position 36 in both JT conversions.
        /// </summary>
        public bool HarshAcceleration;

        /// <summary>
        /// Position 37 in both JT conversions.
        /// </summary>
        public bool HarshBraking;

        /// <summary>
        /// Position 38 in both JT conversions.
        /// </summary>
        public bool Startup;

        /// <summary>
        /// Position 39 in both JT conversions.
        /// </summary>
        public bool AccSwitchOn;

        /// <summary>
        /// Position 40 in both JT conversions.
        /// </summary>
        public bool ChangeSim;

        /// <summary>
        /// Position 41 in both JT conversions.
        /// </summary>
        public bool Shutdown;

        /// <summary>
        /// Position 42 in both JT conversions.
        /// </summary>
        public bool Removed;

        /// <summary>
        /// Position 43 in both JT conversions. Its English label is spelled "Shutdown", with a
        /// lowercase d.
        /// </summary>
        public bool LowBatteryShutDown;

        /// <summary>
        /// Position 44 in both JT conversions.
        /// </summary>
        public bool SoundSensor;

        /// <summary>
        /// Position 45 in both JT conversions.
        /// </summary>
        public bool FakeCell;

        /// <summary>
        /// Position 46 in both JT conversions.
        /// </summary>
        public bool RemoveFront;

        /// <summary>
        /// Position 47 in both JT conversions.
        /// </summary>
        public bool ThresholdLow;

        /// <summary>
        /// Position 48 in both JT conversions.
        /// </summary>
        public bool ThresholdFull;

        /// <summary>
        /// Position 49 in both JT conversions.
        /// </summary>
        public bool SharpCornering;

        /// <summary>
        /// Position 50 in both JT conversions.
        /// </summary>
        public bool LowBatteryInner;

        /// <summary>
        /// Position 51 in both JT conversions.
        /// </summary>
        public bool DeepSleep;

        /// <summary>
        /// Position 52 in both JT conversions.
        /// </summary>
        public bool AddOil;

        /// <summary>
        /// Position 53 in both JT conversions. It is separate from StartLeakOil at position 57.
        /// </summary>
        public bool LeakOil;

        /// <summary>
        /// Position 54 in both JT conversions.
        /// </summary>
        public bool RevertRotate;

        /// <summary>
        /// Position 55 in both JT conversions.
        /// </summary>
        public bool LostOil;

        /// <summary>
        /// Position 56 in both JT conversions.
        /// </summary>
        public bool LightSense;

        /// <summary>
        /// Position 57 in both JT conversions.
        /// </summary>
        public bool StartLeakOil;

        /// <summary>
        /// Position 58 in both JT conversions. Its English label is "OBD Error".
        /// </summary>
        public bool ObdErrorCode;

        /// <summary>
        /// Position 59 in both JT conversions. Its English label is "Offline".
        /// </summary>
        public bool OffLine;

        /// <summary>
        /// Position 60 in both JT conversions.
        /// </summary>
        public bool CheckIn;

        /// <summary>
        /// Position 61, the last flag. ConvertToJT appends one more entry after it that is always
        /// false.
        /// </summary>
        public bool CheckOut;

        /// <summary>
        /// Returns a new UniAlarm built from a raw alarm number. The number is only read, and array
        /// positions past 61 are never looked at. The array from the Bits helpers must hold at
        /// least 62 entries, or the indexing below throws IndexOutOfRangeException.
        /// </summary>
        public static UniAlarm ConvertFromJT(long srcalarm)

        {

            UniAlarm alarm = new UniAlarm();

            // Number of bit positions requested from LongToBits. It equals the 62 flags plus the
            // padding entry that ConvertToJT appends, so both directions work on 63 positions.
            int JT808AlarmMaxSize = 63;

            bool[] TmpAlarmBits = Bits.LongToBits(srcalarm, JT808AlarmMaxSize);

            // The assignments below index the reversed array, and ConvertToJT also reverses before
            // packing. So both methods agree that a flag's position is its place in this list;
            // InFence, for example, is 34 in each.
            TmpAlarmBits = Bits.Reverse(TmpAlarmBits);

            // Each position here must match its entry in ConvertToJT's array literal. Inserting or
            // reordering a flag means changing this list, that literal, the 63 size, GetAlarm,
            // SetAlarm and both description methods together.
            alarm.EmergencyAlarm = TmpAlarmBits[0];

            alarm.SpeedAlarm = TmpAlarmBits[1];

            alarm.FatigueDrivingAlarm = TmpAlarmBits[2];

            alarm.DangerWarning = TmpAlarmBits[3];

            alarm.GnssFault = TmpAlarmBits[4];

            alarm.GnssAntennaFault = TmpAlarmBits[5];

            alarm.GnssAntennaShortCircuit = TmpAlarmBits[6];

            alarm.MainPowerLow = TmpAlarmBits[7];

            alarm.MainPowerOff = TmpAlarmBits[8];

            alarm.LcdFault = TmpAlarmBits[9];

            alarm.TtsFault = TmpAlarmBits[10];

            alarm.CameraFault = TmpAlarmBits[11];

            alarm.TransportIcFault = TmpAlarmBits[12];

            alarm.SpeedWarning = TmpAlarmBits[13];

            alarm.FatigueDrivingWarning = TmpAlarmBits[14];

            alarm.IllegalDrivingAlarm = TmpAlarmBits[15];

            alarm.TirePressureWarning = TmpAlarmBits[16];

            alarm.RightTurnBlindArea = TmpAlarmBits[17];

            alarm.DrivingOverTime = TmpAlarmBits[18];

            alarm.ParkOverTime = TmpAlarmBits[19];

            alarm.InOutArea = TmpAlarmBits[20];

            alarm.InOutLine = TmpAlarmBits[21];

            alarm.RoadTravelFault = TmpAlarmBits[22];

            alarm.RouteDeviation = TmpAlarmBits[23];

            alarm.VssFault = TmpAlarmBits[24];

            alarm.OilMassAbnormal = TmpAlarmBits[25];

            alarm.Stolen = TmpAlarmBits[26];

            alarm.UnexpectedFire = TmpAlarmBits[27];

            alarm.UnexpectedMoving = TmpAlarmBits[28];

            alarm.CollisionWarning = TmpAlarmBits[29];

            alarm.RolloverWarning = TmpAlarmBits[30];

            alarm.UnexpectedOpenDoorAlarm = TmpAlarmBits[31];

            alarm.AccSwitchOff = TmpAlarmBits[32];

            alarm.Vibrate = TmpAlarmBits[33];

            alarm.InFence = TmpAlarmBits[34];

            alarm.OutFence = TmpAlarmBits[35];

            alarm.HarshAcceleration = TmpAlarmBits[36];

            alarm.HarshBraking = TmpAlarmBits[37];

            alarm.Startup = TmpAlarmBits[38];

            alarm.AccSwitchOn = TmpAlarmBits[39];

            alarm.ChangeSim = TmpAlarmBits[40];

            alarm.Shutdown = TmpAlarmBits[41];

            alarm.Removed = TmpAlarmBits[42];

            alarm.LowBatteryShutDown = TmpAlarmBits[43];

            alarm.SoundSensor = TmpAlarmBits[44];

            alarm.FakeCell = TmpAlarmBits[45];

            alarm.RemoveFront = TmpAlarmBits[46];

            alarm.ThresholdLow = TmpAlarmBits[47];

            alarm.ThresholdFull = TmpAlarmBits[48];

            alarm.SharpCornering = TmpAlarmBits[49];

            alarm.LowBatteryInner = TmpAlarmBits[50];

            alarm.DeepSleep = TmpAlarmBits[51];

            alarm.AddOil = TmpAlarmBits[52];

            alarm.LeakOil = TmpAlarmBits[53];

            alarm.RevertRotate = TmpAlarmBits[54];

            alarm.LostOil = TmpAlarmBits[55];

            alarm.LightSense = TmpAlarmBits[56];

            alarm.StartLeakOil = TmpAlarmBits[57];

            alarm.ObdErrorCode = TmpAlarmBits[58];

            alarm.OffLine = TmpAlarmBits[59];

            alarm.CheckIn = TmpAlarmBits[60];

            alarm.CheckOut = TmpAlarmBits[61];
            // A fresh object is returned on each call, so changing it with SetAlarm doesn't affect
            // any other decoded result.
            return alarm;

        }



        /// <summary>
        /// Packs the 62 flags back into one number, the reverse of ConvertFromJT. A null alarm
        /// throws NullReferenceException as soon as its first field is read.
        /// </summary>
        public static long ConvertToJT(UniAlarm alarm)

        {

            // The literal lists all 62 flags in position order, then one false, giving 63 entries
            // to match JT808AlarmMaxSize. It is reversed before BitsToULong, just as ConvertFromJT
            // reverses after LongToBits. Example: with only EmergencyAlarm set, the array is true
            // followed by 62 falses, and when the Bits helpers invert each other, decoding the
            // result sets only position 0 again.
            return Bits.BitsToULong(Bits.Reverse(new bool[] {

                alarm.EmergencyAlarm,

alarm.SpeedAlarm,

alarm.FatigueDrivingAlarm,

alarm.DangerWarning,

alarm.GnssFault,

alarm.GnssAntennaFault,

alarm.GnssAntennaShortCircuit,

alarm.MainPowerLow,

alarm.MainPowerOff,

alarm.LcdFault,

alarm.TtsFault,

alarm.CameraFault,

alarm.TransportIcFault,

alarm.SpeedWarning,

alarm.FatigueDrivingWarning,

alarm.IllegalDrivingAlarm,

alarm.TirePressureWarning,

alarm.RightTurnBlindArea,

alarm.DrivingOverTime,

alarm.ParkOverTime,

alarm.InOutArea,

alarm.InOutLine,

alarm.RoadTravelFault,

alarm.RouteDeviation,

alarm.VssFault,

alarm.OilMassAbnormal,

alarm.Stolen,

alarm.UnexpectedFire,

alarm.UnexpectedMoving,

alarm.CollisionWarning,

alarm.RolloverWarning,

alarm.UnexpectedOpenDoorAlarm,

alarm.AccSwitchOff,

alarm.Vibrate,

alarm.InFence,

alarm.OutFence,

alarm.HarshAcceleration,

alarm.HarshBraking,

alarm.Startup,

alarm.AccSwitchOn,

alarm.ChangeSim,

alarm.Shutdown,

alarm.Removed,

alarm.LowBatteryShutDown,

alarm.SoundSensor,

alarm.FakeCell,

alarm.RemoveFront,

alarm.ThresholdLow,

alarm.ThresholdFull,

alarm.SharpCornering,

alarm.LowBatteryInner,

alarm.DeepSleep,

alarm.AddOil,

alarm.LeakOil,

alarm.RevertRotate,

alarm.LostOil,

alarm.LightSense,

alarm.StartLeakOil,

alarm.ObdErrorCode,

alarm.OffLine,

alarm.CheckIn,

alarm.CheckOut,

false}));

        }



        /// <summary>
        /// Reads one flag chosen by AlarmType through a switch with one case per field. An
        /// AlarmType value with no case, including an undefined value cast from an integer, returns
        /// false instead of throwing.
        /// </summary>
        public bool GetAlarm(AlarmType alarmType)
        {
            switch (alarmType)
            {
                case AlarmType.EmergencyAlarm:
                    return EmergencyAlarm;
                case AlarmType.SpeedAlarm:
                    return SpeedAlarm;
                case AlarmType.FatigueDrivingAlarm:
                    return FatigueDrivingAlarm;
                case AlarmType.DangerWarning:
                    return DangerWarning;
                case AlarmType.GnssFault:
                    return GnssFault;
                case AlarmType.GnssAntennaFault:
                    return GnssAntennaFault;
                case AlarmType.GnssAntennaShortCircuit:
                    return GnssAntennaShortCircuit;
                case AlarmType.MainPowerLow:
                    return MainPowerLow;
                case AlarmType.MainPowerOff:
                    return MainPowerOff;
                case AlarmType.LcdFault:
                    return LcdFault;
                case AlarmType.TtsFault:
                    return TtsFault;
                case AlarmType.CameraFault:
                    return CameraFault;
                case AlarmType.TransportIcFault:
                    return TransportIcFault;
                case AlarmType.SpeedWarning:
                    return SpeedWarning;
                case AlarmType.FatigueDrivingWarning:
                    return FatigueDrivingWarning;
                case AlarmType.IllegalDrivingAlarm:
                    return IllegalDrivingAlarm;
                case AlarmType.TirePressureWarning:
                    return TirePressureWarning;
                case AlarmType.RightTurnBlindArea:
                    return RightTurnBlindArea;
                case AlarmType.DrivingOverTime:
                    return DrivingOverTime;
                case AlarmType.ParkOverTime:
                    return ParkOverTime;
                case AlarmType.InOutArea:
                    return InOutArea;
                case AlarmType.InOutLine:
                    return InOutLine;
                case AlarmType.RoadTravelFault:
                    return RoadTravelFault;
                case AlarmType.RouteDeviation:
                    return RouteDeviation;
                case AlarmType.VssFault:
                    return VssFault;
                case AlarmType.OilMassAbnormal:
                    return OilMassAbnormal;
                case AlarmType.Stolen:
                    return Stolen;
                case AlarmType.UnexpectedFire:
                    return UnexpectedFire;
                case AlarmType.UnexpectedMoving:
                    return UnexpectedMoving;
                case AlarmType.CollisionWarning:
                    return CollisionWarning;
                case AlarmType.RolloverWarning:
                    return RolloverWarning;
                case AlarmType.UnexpectedOpenDoorAlarm:
                    return UnexpectedOpenDoorAlarm;
                case AlarmType.AccSwitchOff:
                    return AccSwitchOff;
                case AlarmType.Vibrate:
                    return Vibrate;
                case AlarmType.InFence:
                    return InFence;
                case AlarmType.OutFence:
                    return OutFence;
                case AlarmType.HarshAcceleration:
                    return HarshAcceleration;
                case AlarmType.HarshBraking:
                    return HarshBraking;
                case AlarmType.Startup:
                    return Startup;
                case AlarmType.AccSwitchOn:
                    return AccSwitchOn;
                case AlarmType.ChangeSim:
                    return ChangeSim;
                case AlarmType.Shutdown:
                    return Shutdown;
                case AlarmType.Removed:
                    return Removed;
                case AlarmType.LowBatteryShutDown:
                    return LowBatteryShutDown;
                case AlarmType.SoundSensor:
                    return SoundSensor;
                case AlarmType.FakeCell:
                    return FakeCell;
                case AlarmType.RemoveFront:
                    return RemoveFront;
                case AlarmType.ThresholdLow:
                    return ThresholdLow;
                case AlarmType.ThresholdFull:
                    return ThresholdFull;
                case AlarmType.SharpCornering:
                    return SharpCornering;
                case AlarmType.LowBatteryInner:
                    return LowBatteryInner;
                case AlarmType.DeepSleep:
                    return DeepSleep;
                case AlarmType.AddOil:
                    return AddOil;
                case AlarmType.LeakOil:
                    return LeakOil;
                case AlarmType.RevertRotate:
                    return RevertRotate;
                case AlarmType.LostOil:
                    return LostOil;
                case AlarmType.LightSense:
                    return LightSense;
                case AlarmType.StartLeakOil:
                    return StartLeakOil;
                case AlarmType.ObdErrorCode:
                    return ObdErrorCode;
                case AlarmType.OffLine:
                    return OffLine;
                case AlarmType.CheckIn:
                    return CheckIn;
                case AlarmType.CheckOut:
                    return CheckOut;
                // Fallback for types without a case. A new AlarmType member needs its own case
                // here, or it always reads as not set.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes one flag chosen by AlarmType and mirrors GetAlarm case for case. Only the
        /// selected field changes; every other flag keeps its value.
        /// </summary>
        public void SetAlarm(AlarmType alarmType, bool value)
        {
            switch (alarmType)
            {
                case AlarmType.EmergencyAlarm:
                    EmergencyAlarm = value;
                    break;
                case AlarmType.SpeedAlarm:
                    SpeedAlarm = value;
                    break;
                case AlarmType.FatigueDrivingAlarm:
                    FatigueDrivingAlarm = value;
                    break;
                case AlarmType.DangerWarning:
                    DangerWarning = value;
                    break;
                case AlarmType.GnssFault:
                    GnssFault = value;
                    break;
                case AlarmType.GnssAntennaFault:
                    GnssAntennaFault = value;
                    break;
                case AlarmType.GnssAntennaShortCircuit:
                    GnssAntennaShortCircuit = value;
                    break;
                case AlarmType.MainPowerLow:
                    MainPowerLow = value;
                    break;
                case AlarmType.MainPowerOff:
                    MainPowerOff = value;
                    break;
                case AlarmType.LcdFault:
                    LcdFault = value;
                    break;
                case AlarmType.TtsFault:
                    TtsFault = value;
                    break;
                case AlarmType.CameraFault:
                    CameraFault = value;
                    break;
                case AlarmType.TransportIcFault:
                    TransportIcFault = value;
                    break;
                case AlarmType.SpeedWarning:
                    SpeedWarning = value;
                    break;
                case AlarmType.FatigueDrivingWarning:
                    FatigueDrivingWarning = value;
                    break;
                case AlarmType.IllegalDrivingAlarm:
                    IllegalDrivingAlarm = value;
                    break;
                case AlarmType.TirePressureWarning:
                    TirePressureWarning = value;
                    break;
                case AlarmType.RightTurnBlindArea:
                    RightTurnBlindArea = value;
                    break;
                case AlarmType.DrivingOverTime:
                    DrivingOverTime = value;
                    break;
                case AlarmType.ParkOverTime:
                    ParkOverTime = value;
                    break;
                case AlarmType.InOutArea:
                    InOutArea = value;
                    break;
                case AlarmType.InOutLine:
                    InOutLine = value;
                    break;
                case AlarmType.RoadTravelFault:
                    RoadTravelFault = value;
                    break;
                case AlarmType.RouteDeviation:
                    RouteDeviation = value;
                    break;
                case AlarmType.VssFault:
                    VssFault = value;
                    break;
                case AlarmType.OilMassAbnormal:
                    OilMassAbnormal = value;
                    break;
                case AlarmType.Stolen:
                    Stolen = value;
                    break;
                case AlarmType.UnexpectedFire:
                    UnexpectedFire = value;
                    break;
                case AlarmType.UnexpectedMoving:
                    UnexpectedMoving = value;
                    break;
                case AlarmType.CollisionWarning:
                    CollisionWarning = value;
                    break;
                case AlarmType.RolloverWarning:
                    RolloverWarning = value;
                    break;
                case AlarmType.UnexpectedOpenDoorAlarm:
                    UnexpectedOpenDoorAlarm = value;
                    break;
                case AlarmType.AccSwitchOff:
                    AccSwitchOff = value;
                    break;
                case AlarmType.Vibrate:
                    Vibrate = value;
                    break;
                case AlarmType.InFence:
                    InFence = value;
                    break;
                case AlarmType.OutFence:
                    OutFence = value;
                    break;
                case AlarmType.HarshAcceleration:
                    HarshAcceleration = value;
                    break;
                case AlarmType.HarshBraking:
                    HarshBraking = value;
                    break;
                case AlarmType.Startup:
                    Startup = value;
                    break;
                case AlarmType.AccSwitchOn:
                    AccSwitchOn = value;
                    break;
                case AlarmType.ChangeSim:
                    ChangeSim = value;
                    break;
                case AlarmType.Shutdown:
                    Shutdown = value;
                    break;
                case AlarmType.Removed:
                    Removed = value;
                    break;
                case AlarmType.LowBatteryShutDown:
                    LowBatteryShutDown = value;
                    break;
                case AlarmType.SoundSensor:
                    SoundSensor = value;
                    break;
                case AlarmType.FakeCell:
                    FakeCell = value;
                    break;
                case AlarmType.RemoveFront:
                    RemoveFront = value;
                    break;
                case AlarmType.ThresholdLow:
                    ThresholdLow = value;
                    break;
                case AlarmType.ThresholdFull:
                    ThresholdFull = value;
                    break;
                case AlarmType.SharpCornering:
                    SharpCornering = value;
                    break;
                case AlarmType.LowBatteryInner:
                    LowBatteryInner = value;
                    break;
                case AlarmType.DeepSleep:
                    DeepSleep = value;
                    break;
                case AlarmType.AddOil:
                    AddOil = value;
                    break;
                case AlarmType.LeakOil:
                    LeakOil = value;
                    break;
                case AlarmType.RevertRotate:
                    RevertRotate = value;
                    break;
                case AlarmType.LostOil:
                    LostOil = value;
                    break;
                case AlarmType.LightSense:
                    LightSense = value;
                    break;
                case AlarmType.StartLeakOil:
                    StartLeakOil = value;
                    break;
                case AlarmType.ObdErrorCode:
                    ObdErrorCode = value;
                    break;
                case AlarmType.OffLine:
                    OffLine = value;
                    break;
                case AlarmType.CheckIn:
                    CheckIn = value;
                    break;
                case AlarmType.CheckOut:
                    CheckOut = value;
                    break;
                // An AlarmType with no case is ignored without error, so calling GetAlarm
                // afterwards with that type still returns false.
                default:
                    break;
            }
        }



        /// <summary>
        /// Decodes the number with ConvertFromJT and returns the Chinese labels of the flags that
        /// are set. It shares GetDescStr's order and separator rules.
        /// </summary>
        public static string ConvertAlarmToStr(long alarmFlag)

        {

            return GetDescStr(ConvertFromJT(alarmFlag));

        }



        /// <summary>
        /// English counterpart of ConvertAlarmToStr: the same decoding step, with labels from
        /// GetDescStrEn.
        /// </summary>
        public static string ConvertAlarmToStrEn(long alarmFlag)

        {

            return GetDescStrEn(ConvertFromJT(alarmFlag));

        }



        /// <summary>
        /// Tests each flag in position order, so labels always appear in bit-array order no
        /// matmatter how the flags were set. A null alarm throws on the first field read.
        /// </summary>
        public static string GetDescStr(UniAlarm alarm)

        {

            // Each label is appended with a trailing space, and the final Trim removes the last
            // one. If no flag is set, the builder stays empty and the result is an empty string.
            StringBuilder sb = new StringBuilder();
            if (alarm.EmergencyAlarm)
            {
                // Example: with EmergencyAlarm and SpeedAlarm both set, the result is "手动触发紧急报警
                // 超速报警".
                sb.Append("手动触发紧急报警" + " ");
            }

if (alarm.SpeedAlarm)
            {
                sb.Append("超速报警" + " ");
            }

if (alarm.FatigueDrivingAlarm)
            {
                sb.Append("疲劳驾驶" + " ");
            }

if (alarm.DangerWarning)
            {
                sb.Append("危险预警" + " ");
            }

if (alarm.GnssFault)
            {
                sb.Append("GNSS模块发生故障" + " ");
            }

if (alarm.GnssAntennaFault)
            {
                sb.Append("GNSS天线未接或被剪断" + " ");
            }

if (alarm.GnssAntennaShortCircuit)
            {
                sb.Append("GNSS天线短路" + " ");
            }

if (alarm.MainPowerLow)
            {
                sb.Append("主电源欠压" + " ");
            }

if (alarm.MainPowerOff)
            {
                sb.Append("主电源掉电" + " ");
            }

if (alarm.LcdFault)
            {
                sb.Append("LCD或显示器故障" + " ");
            }

if (alarm.TtsFault)
            {
                sb.Append("TTS模块故障" + " ");
            }

if (alarm.CameraFault)
            {
                sb.Append("摄像头故障" + " ");
            }

if (alarm.TransportIcFault)
            {
                // This label contains a space of its own, so the result can't be split on spaces
                // to recover individual flags.
                sb.Append("道路运输证 IC卡故障" + " ");
            }

if (alarm.SpeedWarning)
            {
                sb.Append("超速预警" + " ");
            }

if (alarm.FatigueDrivingWarning)
            {
                sb.Append("疲劳驾驶预警" + " ");
            }

if (alarm.IllegalDrivingAlarm)
            {
                sb.Append("违规行驶" + " ");
            }

if (alarm.TirePressureWarning)
            {
                sb.Append("胎压预警" + " ");
            }

if (alarm.RightTurnBlindArea)
            {
                sb.Append("右转盲区异常报警" + " ");
            }

if (alarm.DrivingOverTime)
            {
                sb.Append("当天累计驾驶超时" + " ");
            }

if (alarm.ParkOverTime)
            {
                sb.Append("超时停车" + " ");
            }

if (alarm.InOutArea)
            {
                sb.Append("进出区域" + " ");
            }

if (alarm.InOutLine)
            {
                sb.Append("进出路线" + " ");
            }

if (alarm.RoadTravelFault)
            {
                sb.Append("路段行驶时间不足/过长" + " ");
            }

if (alarm.RouteDeviation)
            {
                sb.Append("路线偏离报警" + " ");
            }

if (alarm.VssFault)
            {
                // Like the transport card label, this one has an internal space.
                sb.Append("车辆 VSS故障" + " ");
            }

if (alarm.OilMassAbnormal)
            {
                sb.Append("车辆油量异常" + " ");
            }

if (alarm.Stolen)
            {
                sb.Append("车辆被盗" + " ");
            }

if (alarm.UnexpectedFire)
            {
                sb.Append("车辆非法点火" + " ");
            }

if (alarm.UnexpectedMoving)
            {
                sb.Append("车辆非法位移" + " ");
            }

if (alarm.CollisionWarning)
            {
                sb.Append("碰撞预警" + " ");
            }

if (alarm.RolloverWarning)
            {
                sb.Append("侧翻预警" + " ");
            }

if (alarm.UnexpectedOpenDoorAlarm)
            {
                sb.Append("非法开门" + " ");
            }

if (alarm.AccSwitchOff)
            {
                sb.Append("ACC关报警" + " ");
            }

if (alarm.Vibrate)
            {
                sb.Append("震动报警" + " ");
            }

if (alarm.InFence)
            {
                // InFence and OutFence each add their own label, so both can appear together if
                // both bits are set.
                sb.Append("进围栏报警" + " ");
            }

if (alarm.OutFence)
            {
                sb.Append("出围栏报警" + " ");
            }

if (alarm.HarshAcceleration)
            {
                sb.Append("急加速" + " ");
            }

if (alarm.HarshBraking)
            {
                sb.Append("急减速" + " ");
            }

if (alarm.Startup)
            {
                sb.Append("开机报警" + " ");
            }

if (alarm.AccSwitchOn)
            {
                sb.Append("ACC开报警" + " ");
            }

if (alarm.ChangeSim)
            {
                sb.Append("换卡提醒" + " ");
            }

if (alarm.Shutdown)
            {
                sb.Append("关机报警" + " ");
            }

if (alarm.Removed)
            {
                sb.Append("拆卸报警" + " ");
            }

if (alarm.LowBatteryShutDown)
            {
                sb.Append("低电关机报警" + " ");
            }

if (alarm.SoundSensor)
            {
                sb.Append("声控报警" + " ");
            }

if (alarm.FakeCell)
            {
                sb.Append("伪基站报警" + " ");
            }

if (alarm.RemoveFront)
            {
                sb.Append("开盖报警" + " ");
            }

if (alarm.ThresholdLow)
            {
                sb.Append("阈值低报警" + " ");
            }

if (alarm.ThresholdFull)
            {
                sb.Append("阈值满报警" + " ");
            }

if (alarm.SharpCornering)
            {
                sb.Append("急转弯报警" + " ");
            }

if (alarm.LowBatteryInner)
            {
                sb.Append("内部电池低电报警" + " ");
            }

if (alarm.DeepSleep)
            {
                sb.Append("进入深度休眠" + " ");
            }

if (alarm.AddOil)
            {
                sb.Append("加油提醒" + " ");
            }

if (alarm.LeakOil)
            {
                sb.Append("漏油报警" + " ");
            }

if (alarm.RevertRotate)
            {
                sb.Append("反转" + " ");
            }

if (alarm.LostOil)
            {
                sb.Append("油杆掉电" + " ");
            }

if (alarm.LightSense)
            {
                sb.Append("光感报警" + " ");
            }

if (alarm.StartLeakOil)
            {
                sb.Append("开始漏油" + " ");
            }

if (alarm.ObdErrorCode)
            {
                sb.Append("OBD错误码" + " ");
            }

if (alarm.OffLine)
            {
                sb.Append("离线报警" + " ");
            }

if (alarm.CheckIn)
            {
                // CheckIn and CheckOut are tested last, matching positions 60 and 61.
                sb.Append("上班" + " ");
            }

if (alarm.CheckOut)
            {
                sb.Append("下班" + " ");
            }
// Trim also strips leading whitespace, but no label starts with a space, so only the final
// separator is removed.
return sb.ToString().Trim();
        }



        /// <summary>
        /// Same order and rules as GetDescStr, with English labels. Most labels are the field name
        /// split into words, but a few differ, such as "Fuel Mass Abnormal" for OilMassAbnormal and
        /// "OBD Error" for ObdErrorCode.
        /// </summary>
        public static string GetDescStrEn(UniAlarm alarm)
        {
// Example: with EmergencyAlarm and SpeedAlarm set, the result is "Emergency Alarm Speed Alarm".
// Because labels contain spaces, the words can't be grouped back into flags.
StringBuilder sb = new StringBuilder();
            if (alarm.EmergencyAlarm)
            {
                sb.Append("Emergency Alarm" + " ");
            }

if (alarm.SpeedAlarm)
            {
                sb.Append("Speed Alarm" + " ");
            }

if (alarm.FatigueDrivingAlarm)
            {
                sb.Append("Fatigue Driving Alarm" + " ");
            }

if (alarm.DangerWarning)
            {
                sb.Append("Danger Warning" + " ");
            }

if (alarm.GnssFault)
            {
                sb.Append("Gnss Fault" + " ");
            }

if (alarm.GnssAntennaFault)
            {
                sb.Append("Gnss Antenna Fault" + " ");
            }

if (alarm.GnssAntennaShortCircuit)
            {
                sb.Append("Gnss Antenna Short Circuit" + " ");
            }

if (alarm.MainPowerLow)
            {
                sb.Append("Main Power Low" + " ");
            }

if (alarm.MainPowerOff)
            {
                sb.Append("Main Power Off" + " ");
            }

if (alarm.LcdFault)
            {
                sb.Append("Lcd Fault" + " ");
            }

if (alarm.TtsFault)
            {
                sb.Append("Tts Fault" + " ");
            }

if (alarm.CameraFault)
            {
                sb.Append("Camera Fault" + " ");
            }

if (alarm.TransportIcFault)
            {
                sb.Append("Transport Ic Fault" + " ");
            }

if (alarm.SpeedWarning)
            {
                sb.Append("Speed Warning" + " ");
            }

if (alarm.FatigueDrivingWarning)
            {
                sb.Append("Fatigue Driving Warning" + " ");
            }

if (alarm.IllegalDrivingAlarm)
            {
                sb.Append("Illegal Driving Alarm" + " ");
            }

if (alarm.TirePressureWarning)
            {
                sb.Append("Tire Pressure Warning" + " ");
            }

if (alarm.RightTurnBlindArea)
            {
                sb.Append("Right Turn Blind Area" + " ");
            }

if (alarm.DrivingOverTime)
            {
                sb.Append("Driving Over Time" + " ");
            }

if (alarm.ParkOverTime)
            {
                sb.Append("Park Over Time" + " ");
            }

if (alarm.InOutArea)
            {
                sb.Append("In Out Area" + " ");
            }

if (alarm.InOutLine)
            {
                sb.Append("In Out Line" + " ");
            }

if (alarm.RoadTravelFault)
            {
                sb.Append("Road Travel Fault" + " ");
            }

if (alarm.RouteDeviation)
            {
                sb.Append("Route Deviation" + " ");
            }

if (alarm.VssFault)
            {
                sb.Append("Vss Fault" + " ");
            }

if (alarm.OilMassAbnormal)
            {
                // The label says "Fuel" while the field says "OilMass"; text matching on the
                // English output must use the label.
                sb.Append("Fuel Mass Abnormal" + " ");
            }

if (alarm.Stolen)
            {
                sb.Append("Stolen" + " ");
            }

if (alarm.UnexpectedFire)
            {
                sb.Append("Unexpected Fire" + " ");
            }

if (alarm.UnexpectedMoving)
            {
                sb.Append("Unexpected Moving" + " ");
            }

if (alarm.CollisionWarning)
            {
                sb.Append("Collision Warning" + " ");
            }

if (alarm.RolloverWarning)
            {
                sb.Append("Rollover Warning" + " ");
            }

if (alarm.UnexpectedOpenDoorAlarm)
            {
                sb.Append("Unexpected Open Door Alarm" + " ");
            }

if (alarm.AccSwitchOff)
            {
                sb.Append("ACC Switch Off" + " ");
            }

if (alarm.Vibrate)
            {
                sb.Append("Vibrate" + " ");
            }

if (alarm.InFence)
            {
                sb.Append("In Fence" + " ");
            }

if (alarm.OutFence)
            {
                sb.Append("Out Fence" + " ");
            }

if (alarm.HarshAcceleration)
            {
                sb.Append("Harsh Acceleration" + " ");
            }

if (alarm.HarshBraking)
            {
                sb.Append("Harsh Braking" + " ");
            }

if (alarm.Startup)
            {
                sb.Append("Startup" + " ");
            }

if (alarm.AccSwitchOn)
            {
                sb.Append("ACC Switch On" + " ");
            }

if (alarm.ChangeSim)
            {
                sb.Append("Change Sim" + " ");
            }

if (alarm.Shutdown)
            {
                sb.Append("Shutdown" + " ");
            }

if (alarm.Removed)
            {
                sb.Append("Removed" + " ");
            }

if (alarm.LowBatteryShutDown)
            {
                // The label spells "Shutdown" in lowercase, unlike the field name
                // LowBatteryShutDown.
                sb.Append("Low Battery Shutdown" + " ");
            }

if (alarm.SoundSensor)
            {
                sb.Append("Sound Sensor" + " ");
            }

if (alarm.FakeCell)
            {
                sb.Append("Fake Cell" + " ");
            }

if (alarm.RemoveFront)
            {
                sb.Append("Remove Front" + " ");
            }

if (alarm.ThresholdLow)
            {
                sb.Append("Threshold Low" + " ");
            }

if (alarm.ThresholdFull)
            {
                sb.Append("Threshold Full" + " ");
            }

if (alarm.SharpCornering)
            {
                sb.Append("Sharp Cornering" + " ");
            }

if (alarm.LowBatteryInner)
            {
                sb.Append("Low Battery Inner" + " ");
            }

if (alarm.DeepSleep)
            {
                sb.Append("Deep Sleep" + " ");
            }

if (alarm.AddOil)
            {
                sb.Append("Add Oil" + " ");
            }

if (alarm.LeakOil)
            {
                sb.Append("Leak Oil" + " ");
            }

if (alarm.RevertRotate)
            {
                sb.Append("Revert Rotate" + " ");
            }

if (alarm.LostOil)
            {
                sb.Append("Lost Oil" + " ");
            }

if (alarm.LightSense)
            {
                sb.Append("Light Sense" + " ");
            }

if (alarm.StartLeakOil)
            {
                sb.Append("Start Leak Oil" + " ");
            }

if (alarm.ObdErrorCode)
            {
                // The label is shorter than the field name ObdErrorCode.
                sb.Append("OBD Error" + " ");
            }

if (alarm.OffLine)
            {
                // The label is "Offline", one word, while the field is OffLine.
                sb.Append("Offline" + " ");
            }

if (alarm.CheckIn)
            {
                sb.Append("Check In" + " ");
            }

if (alarm.CheckOut)
            {
                sb.Append("Check Out" + " ");
            }
// Removes only the final separator. An alarm with no flags set gives an empty string.
return sb.ToString().Trim();
        }



    }
}
