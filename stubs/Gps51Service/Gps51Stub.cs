// Stand-in for the GPS51 vehicle-tracking service, written from the calls of Gps51Client alone. It
// accepts the one account in its settings, keeps fence groups and fences in memory, and computes
// positions, tracks, mileage, fuel and ignition time from the reported points in its data file.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RenneVik.Earthwork.Gps51;
using RenneVik.Earthwork.Gps51.Request;
using RenneVik.Earthwork.Gps51.Response;

namespace Gps51Service;

/// <summary>
/// One point that a device reported: time, position, speed in km/h, cumulative distance in metres
/// and fuel in litres, and whether the ignition was on.
/// </summary>
public record Report(string DeviceId, DateTimeOffset Time, double Lat, double Lon, double Speed, int TotalDistance, int TotalOil, bool Acc);

/// <summary>
/// Builds the stand-in: POST {address}/webapi?action=NAME&amp;token=TOKEN with the request as JSON.
/// </summary>
public class Gps51Stub
{
    private readonly List<GeoFenceGroup> groups = [];

    private readonly HashSet<string> tokens = [];

    private readonly Dictionary<int, string> fenceUuids = [];

    private int lastId;

    /// <summary>
    /// Builds the web application from its settings (appsettings.json, then the command line).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var account = app.Configuration.GetSection("Account");
        var stub = new Gps51Stub();
        var reports = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, app.Configuration["DataFile"])).Skip(1)
            .Select(line => line.Split(','))
            .Select(f => new Report(f[0], DateTimeOffset.Parse(f[1], CultureInfo.InvariantCulture), double.Parse(f[2], CultureInfo.InvariantCulture),
                double.Parse(f[3], CultureInfo.InvariantCulture), double.Parse(f[4], CultureInfo.InvariantCulture), int.Parse(f[5]), int.Parse(f[6]), f[7] == "1"))
            .OrderBy(r => r.Time).ToList();

        app.MapPost("/webapi", async (string action, string? token, HttpRequest http) =>
        {
            var body = await new StreamReader(http.Body).ReadToEndAsync();
            var json = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            lock (stub)
            {
                object reply = action == "login" ? stub.Login(json, account)
                    : token == null || !stub.tokens.Contains(token) ? Fail("token无效，请重新登录")
                    : action switch
                    {
                        "addgeosystemcategory" => stub.AddGroup(json.Value<string>("name"), account["UserName"]),
                        "editgeosystemcategory" => stub.EditGroup(json.Value<int>("categoryid"), json.Value<string>("name")),
                        "deletegeosystemcategory" => stub.groups.RemoveAll(g => g.CategoryId == json.Value<int>("categoryid")) > 0 ? new DefaultResponse() : Fail("分组不存在"),
                        "querygeosystemrecords" => new GeoFencesResponse { Categorys = stub.groups },
                        "addgeosystemrecord" => stub.SaveFence(json.ToObject<EditGeoFenceRequest>(), null, account["UserName"]),
                        "editgeosystemrecord" => stub.SaveFence(json.ToObject<EditGeoFenceRequest>(), json.Value<int>("geosystemrecordid"), account["UserName"]),
                        "deletegeosystemrecord" => Fences(stub.groups.FirstOrDefault(g => g.CategoryId == json.Value<int>("categoryid")))
                            ?.RemoveAll(f => ((EditGeoFenceRequest)f).Id == json.Value<int>("geosystemrecordid")) > 0 ? new DefaultResponse() : Fail("围栏不存在"),
                        "lastposition" => LastPosition(reports, json["deviceids"].ToObject<List<string>>()),
                        "querytracks" => Tracks(reports, json),
                        "reportmileagedetail" => Mileage(reports, json),
                        "reportoilmanhourbytime" => OilManHour(reports, json),
                        _ => Fail($"未知的动作：{action}"),
                    };
                return Results.Content(JsonConvert.SerializeObject(reply), "application/json");
            }
        });
        return app;
    }

    private static DefaultResponse Fail(string cause) => new() { Status = 1, Cause = cause };

    private static List<GeoFence> Fences(GeoFenceGroup group) => (List<GeoFence>)group?.Records;

    private BaseResponse Login(JObject json, IConfigurationSection account)
    {
        var md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(account["Password"])));
        if (json.Value<string>("username") != account["UserName"] || json.Value<string>("password") != md5)
        {
            return Fail("用户名或密码错误");
        }

        var token = Guid.NewGuid().ToString("N");
        tokens.Add(token);
        return new LoginResponse { Token = token, ServerId = account.GetValue<int>("ServerId") };
    }

    private BaseResponse AddGroup(string name, string creater)
    {
        var group = new GeoFenceGroup { CategoryId = ++lastId, CategoryUuid = Guid.NewGuid().ToString("N"), Name = name, Creater = creater, Records = new List<GeoFence>() };
        groups.Add(group);
        return new GeoFenceGroupResponse { Record = group };
    }

    private BaseResponse EditGroup(int id, string name)
    {
        var group = groups.FirstOrDefault(g => g.CategoryId == id);
        if (group == null)
        {
            return Fail("分组不存在");
        }

        group.Name = name;
        return new GeoFenceGroupResponse { Record = group };
    }

    /// <summary>
    /// Adds a fence under a new id (id null) or replaces the fence with the given id, in the group
    /// that the request names.
    /// </summary>
    private BaseResponse SaveFence(EditGeoFenceRequest fence, int? id, string creater)
    {
        var group = groups.FirstOrDefault(g => g.CategoryId == fence.CategoryId);
        if (group == null)
        {
            return Fail("分组不存在");
        }

        if (id != null && groups.Sum(g => Fences(g).RemoveAll(f => ((EditGeoFenceRequest)f).Id == id)) == 0)
        {
            return Fail("围栏不存在");
        }

        fence.Id = id ?? ++lastId;
        Fences(group).Add(fence);
        fenceUuids.TryAdd(fence.Id, Guid.NewGuid().ToString("N"));
        return new GeoFenceResponse
        {
            Record = new GeoFenceResult { Id = fence.Id, CategoryId = fence.CategoryId, Uuid = fenceUuids[fence.Id], Name = fence.Name, Type = fence.Type, UseAs = fence.UseAs, TriggerEvent = fence.TriggerEvent, Creater = creater },
        };
    }

    /// <summary>
    /// The newest report of each asked device (of every device when none is asked). A stopped
    /// device's park point and time are where its last stop began; a moving one's are its current
    /// point and the time it set off.
    /// </summary>
    private static LastPositionResponse LastPosition(List<Report> reports, List<string> deviceIds)
    {
        var records = reports.Where(r => deviceIds.Count == 0 || deviceIds.Contains(r.DeviceId)).GroupBy(r => r.DeviceId).Select(g =>
        {
            var list = g.ToList();
            var last = list[^1];
            var moving = last.Speed > 0;
            var start = list.Count - 1;
            while (start > 0 && list[start - 1].Speed > 0 == moving)
            {
                start--;
            }

            return new LastPositionResult
            {
                DeviceId = last.DeviceId, Callat = last.Lat, Callon = last.Lon, Speed = last.Speed, TotalDistance = last.TotalDistance, Totaloil = last.TotalOil,
                Moving = moving ? 1 : 0, ParkLat = moving ? last.Lat : list[start].Lat, ParkLon = moving ? last.Lon : list[start].Lon, ParkTime = list[start].Time.UtcDateTime,
                ParkDuration = moving ? 0 : (long)(last.Time - list[start].Time).TotalSeconds, ValidPositionTime = last.Time.UtcDateTime,
            };
        });
        return new LastPositionResponse { LastQueryPositionTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Records = records.ToList() };
    }

    private static TracksResponse Tracks(List<Report> reports, JObject json)
    {
        var deviceId = json.Value<string>("deviceid");
        var list = Within(reports, deviceId, Time(json, "begintime", "timezone"), Time(json, "endtime", "timezone"));
        return new TracksResponse
        {
            DeviceId = long.TryParse(deviceId, out var id) ? id : 0,
            Record = list.Select(r => new TracksResult { UpdateTime = r.Time.ToUnixTimeMilliseconds(), Callat = r.Lat, Callon = r.Lon, Speed = r.Speed }).ToList(),
        };
    }

    /// <summary>
    /// One record for each day of the span that has reports, the days taken in the request's zone.
    /// </summary>
    private static MileageDetailResponse Mileage(List<Report> reports, JObject json)
    {
        var deviceId = json.Value<string>("deviceid");
        var offset = TimeSpan.FromHours(json.Value<int>("offset"));
        var records = new List<MileageDetail>();
        var lastDay = Day(json, "endday", offset);
        for (var day = Day(json, "startday", offset); day <= lastDay; day = day.AddDays(1))
        {
            var list = Within(reports, deviceId, day, day.AddDays(1).AddTicks(-1));
            if (list.Count == 0)
            {
                continue;
            }

            var max = list.Max(r => r.TotalDistance);
            var min = list.Min(r => r.TotalDistance);
            var distance = max - min;
            records.Add(new MileageDetail
            {
                StatisticsDay = day.ToString("yyyy-MM-dd"), MaxTotalDistance = max, MinTotalDistance = min,
                TotalDistance = distance, StartTime = list[0].Time.ToOffset(offset).DateTime, EndTime = list[^1].Time.ToOffset(offset).DateTime, TotalAcc = AccSeconds(list),
                Oilper100Km = distance == 0 ? 0 : Math.Round((list[^1].TotalOil - list[0].TotalOil) * 100000m / distance, 2),
            });
        }

        return new MileageDetailResponse { DeviceId = long.TryParse(deviceId, out var id) ? id : 0, Records = records };
    }

    /// <summary>
    /// Distance, fuel and ignition time of each asked device (of every device when none is asked)
    /// within the span.
    /// </summary>
    private static ReportOilManHourByTimeResponse OilManHour(List<Report> reports, JObject json)
    {
        var deviceIds = json["deviceids"].ToObject<List<string>>();
        var from = Time(json, "begintime", "offset");
        var to = Time(json, "endtime", "offset");
        var records = (deviceIds.Count == 0 ? reports.Select(r => r.DeviceId).Distinct() : deviceIds).Select(id =>
        {
            var list = Within(reports, id, from, to);
            return new ReportOilManHourByTime
            {
                DeviceId = id,
                Summary = new Summary
                {
                    DeviceId = id, TotalDistance = list.Count == 0 ? 0 : list[^1].TotalDistance - list[0].TotalDistance,
                    TotalOil = list.Count == 0 ? 0 : list[^1].TotalOil - list[0].TotalOil, TotalAcc = AccSeconds(list),
                },
            };
        });
        return new ReportOilManHourByTimeResponse { Records = records.ToList() };
    }

    private static List<Report> Within(List<Report> reports, string deviceId, DateTimeOffset from, DateTimeOffset to)
        => reports.Where(r => r.DeviceId == deviceId && r.Time >= from && r.Time <= to).ToList();

    /// <summary>
    /// Seconds between each report with the ignition on and the report after it.
    /// </summary>
    private static int AccSeconds(List<Report> list)
        => (int)list.Zip(list.Skip(1)).Where(p => p.First.Acc).Sum(p => (p.Second.Time - p.First.Time).TotalSeconds);

    private static DateTimeOffset Time(JObject json, string key, string zoneKey)
        => new(DateTime.ParseExact(json.Value<string>(key), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), TimeSpan.FromHours(json.Value<int>(zoneKey)));

    private static DateTimeOffset Day(JObject json, string key, TimeSpan offset)
        => new(DateTime.ParseExact(json.Value<string>(key), "yyyy-MM-dd", CultureInfo.InvariantCulture), offset);
}
