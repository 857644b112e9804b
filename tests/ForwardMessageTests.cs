/*
 * Checks that one forwarded device message in JSON becomes a typed request under both
 * Newtonsoft.Json and System.Text.Json. The first test reads the full message into enums, alarm
 * flags and nested fuel, temperature and device-alarm objects. The second test checks that the
 * other serializer reads the same keys to the same values.
 */
using Newtonsoft.Json;
using RenneVik.Earthwork.Gps51.Request;
using Xunit;

namespace RenneVik.Earthwork.Gps51.Tests;

public class ForwardMessageTests
{
    private const string Message = """
        {
          "deviceid": "10002", "devicename": "鄂A12345", "lat": 30.545, "lon": 114.355, "speed": 30,
          "totaldistance": 104000, "moving": 1, "validpoistiontime": 1796202000000, "alarm": 1048578,
          "reportmode": 3, "rotatestatus": -1,
          "fuledata": { "totalRunningAd": 5200, "totalNotRunningAd": 300, "ad0": 1200 },
          "tempdata": { "temp1": 215, "temp2": 65535, "humi1": 55, "humi2": -1 },
          "devicealarm": { "deviceid": "10002", "alarm": 2, "stralarm": "超速报警", "alarmcount": 3 }
        }
        """;

    [Fact]
    public void ReadsAForwardedMessageWithItsAlarmFuelAndTemperature()
    {
        var message = JsonConvert.DeserializeObject<ForwardMessageRequest>(Message);

        Assert.Equal(("10002", 1796202000000L, MovementStatus.Moving), (message.DeviceId, message.ValidPositionTime, message.Moving));
        // The test expects report mode 3 to map to AccStatusChange and rotate status -1 to map to
        // Invalid.
        Assert.Equal((ReportMode.AccStatusChange, RotateStatus.Invalid), (message.ReportMode, message.RotateStatus));
        // The test expects the single alarm number 1048578 to set both the speed flag and the area
        // flag.
        Assert.True(message.UniAlarm.SpeedAlarm && message.UniAlarm.InOutArea);
        Assert.Equal((5200, 300, 1200), (message.FuelData.TotalRunningAd, message.FuelData.TotalNotRunningAd, message.FuelData.Ad0));
        // The description comes from the device alarm's flags through GetDescStr, not from the
        // stralarm key. It must equal that text for alarm 2.
        Assert.Equal((3, "超速报警"), (message.DeviceAlarm.AlarmCount, UniAlarm.GetDescStr(message.DeviceAlarm.UniAlarm)));
        // The test expects 215 to pass the temperature check and 65535 to fail it, while a
        // humidity of -1 fails the humidity check.
        Assert.True(message.TempData.IsTemperatureValid(message.TempData.Temp1));
        Assert.False(message.TempData.IsTemperatureValid(message.TempData.Temp2));
        Assert.False(message.TempData.IsHumidityValid(message.TempData.Humi2));
    }

    [Fact]
    public void SystemTextJsonReadsTheSameKeys()
    {
        var message = System.Text.Json.JsonSerializer.Deserialize<ForwardMessageRequest>(Message);

        // Here the alarm is read as the raw long, not as flags.
        Assert.Equal(("10002", 1796202000000L, 1048578L), (message.DeviceId, message.ValidPositionTime, message.Alarm));
        Assert.Equal((5200, 215, 3), (message.FuelData.TotalRunningAd, message.TempData.Temp1, message.DeviceAlarm.AlarmCount));
    }
}
