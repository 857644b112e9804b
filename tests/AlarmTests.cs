/*
 * Checks how UniAlarm turns a 64-bit alarm field into flags, a Chinese and an English description,
 * and back into a field. Each AlarmType's integer value is the number of its bit, so type t stands
 * for 1L << t. The tests decode with ConvertFromJT, read or change flags on the result, and encode
 * with ConvertToJT.
 */
using Xunit;

namespace RenneVik.Earthwork.Gps51.Tests;

public class AlarmTests
{
    /// <summary>
    /// Bit 1 is the speed alarm and bit 20 the area alarm.
    /// </summary>
    private const long SpeedAndArea = (1L << 1) | (1L << 20);

    [Fact]
    public void DecodesAnAlarmFieldWithBothTextsAndEncodesItBack()
    {
        var alarm = UniAlarm.ConvertFromJT(SpeedAndArea);

        // Flags come back in enum order, and the expected array assumes SpeedAlarm is declared
        // before InOutArea.
        Assert.Equal([AlarmType.SpeedAlarm, AlarmType.InOutArea], Enum.GetValues<AlarmType>().Where(alarm.GetAlarm));
        // The descriptions are joined by single spaces in flag order, so the speed text comes
        // first.
        Assert.Equal("超速报警 进出区域", UniAlarm.ConvertAlarmToStr(SpeedAndArea));
        Assert.Equal("Speed Alarm In Out Area", UniAlarm.ConvertAlarmToStrEn(SpeedAndArea));
        Assert.Equal(SpeedAndArea, UniAlarm.ConvertToJT(alarm));
        // Bit 63, the sign, lies past the decoded width and leaves the other flags as they are.
        Assert.Equal("超速报警 进出区域", UniAlarm.ConvertAlarmToStr(long.MinValue | SpeedAndArea));
    }

    [Fact]
    public void SetsOneFlagByItsType()
    {
        var alarm = UniAlarm.ConvertFromJT(SpeedAndArea);

        // Setting CheckOut adds bit 61 and clearing SpeedAlarm drops bit 1, so the field becomes
        // (1 << 20) | (1 << 61).
        alarm.SetAlarm(AlarmType.CheckOut, true);
        alarm.SetAlarm(AlarmType.SpeedAlarm, false);

        Assert.True(alarm.GetAlarm(AlarmType.CheckOut));
        Assert.Equal((1L << 20) | (1L << 61), UniAlarm.ConvertToJT(alarm));
    }

    [Fact]
    public void EveryFlagKeepsItsBitThroughDecodeAndEncode()
    {
        foreach (var type in Enum.GetValues<AlarmType>())
        {
            // A field with one bit set must decode to exactly that flag. This also needs every
            // enum value to be below 64.
            var alarm = UniAlarm.ConvertFromJT(1L << (int)type);

            Assert.Equal([type], Enum.GetValues<AlarmType>().Where(alarm.GetAlarm));
            Assert.Equal(1L << (int)type, UniAlarm.ConvertToJT(alarm));
        }
    }

    [Fact]
    public void AFieldWithNoKnownFlagDecodesToNoFlagsAndEmptyTexts()
    {
        // Bit 62 lies past the last flag.
        var alarm = UniAlarm.ConvertFromJT(1L << 62);

        Assert.DoesNotContain(Enum.GetValues<AlarmType>(), alarm.GetAlarm);
        // Bit 62 sets no flag, so encoding again gives 0 instead of the original value.
        Assert.Equal(0, UniAlarm.ConvertToJT(alarm));
        Assert.Equal("", UniAlarm.ConvertAlarmToStr(0));
        Assert.Equal("", UniAlarm.ConvertAlarmToStrEn(0));
    }

    [Fact]
    public void AnAlarmMessageDecodesItsOwnField()
    {
        // AlarmMessage decodes its own Alarm value into its UniAlarm property.
        var message = new AlarmMessage { Alarm = SpeedAndArea };

        Assert.True(message.UniAlarm.SpeedAlarm && message.UniAlarm.InOutArea);
        Assert.Equal("超速报警 进出区域", UniAlarm.GetDescStr(message.UniAlarm));
    }
}
