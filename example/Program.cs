// The host's part of the Back end, and no more: reads appsettings.json into Gps51Configuration,
// registers IGps51Client as a transient service (as the Back end's container does for ITransient),
// resolves it and runs the job named on the command line, printing the reply as JSON. The README
// lists the jobs and their arguments.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using RenneVik.Earthwork.Gps51;
using RenneVik.Earthwork.Gps51.Request;
using RenneVik.Earthwork.Gps51.Response;

var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
using var services = new ServiceCollection()
    .AddSingleton(configuration.Get<Gps51Configuration>())
    .AddTransient<IGps51Client, Gps51Client>()
    .BuildServiceProvider();
var client = services.GetRequiredService<IGps51Client>();

try
{
    object result = args[0] switch
    {
        "token" => await client.GetAccessTokenAsync(),
        "group-add" => await client.AddGroupAsync(new AddGeoFenceGroupRequest { Name = args[1] }),
        "group-edit" => await client.EditGroupAsync(new EditGeoFenceGroupRequest { CategoryId = int.Parse(args[1]), Name = args[2] }),
        "group-delete" => await client.DeleteGroupAsync(int.Parse(args[1])),
        "groups" => await client.GetListAsync(),
        "fence-add" => await client.AddAsync(Fence(new AddGeoFenceRequest(), args[1], args[2], args[3])),
        "fence-edit" => await client.EditAsync(Fence(new EditGeoFenceRequest { Id = int.Parse(args[1]) }, args[2], args[3], args[4])),
        "fence-delete" => await client.DeleteAsync(new DeleteGeoFenceRequest { Id = int.Parse(args[1]), CategoryId = int.Parse(args[2]) }),
        "last" => await client.GetLastPositionAsync(0, args[1..]),
        "track" => await client.GetTracksAsync(new TrackRequest { DeviceId = args[1], BeginDate = Date(args[2]), EndDate = Date(args[3]) }),
        "mileage" => await client.QueryMileageDetailAsync(new MileageDetailRequest { DeviceId = args[1], BeginDate = Date(args[2]), EndDate = Date(args[3]) }),
        "fuel" => await client.QueryReportOilManHourByTime(new ReportOilManHourByTimeRequest { BeginDate = Date(args[1]), EndDate = Date(args[2]), DeviceIds = args[3..] }),
        "alarm" => Alarm(long.Parse(args[1]), args[2..]),
        "forward" => JsonConvert.DeserializeObject<ForwardMessageRequest>(File.ReadAllText(args[1])),
        _ => throw new ArgumentException($"unknown job: {args[0]}"),
    };
    Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
    if (result is BaseResponse { IsSuccessful: false } failed)
    {
        Console.Error.WriteLine(failed.Cause);
        return 1;
    }

    return 0;
}
catch (Exception e) when (e is ValidationException or InvalidOperationException)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

static DateTime Date(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

// A polygon fence in the given group, its points given as "lon,lat;lon,lat;...".
static T Fence<T>(T fence, string categoryId, string name, string points) where T : GeoFence
{
    fence.CategoryId = int.Parse(categoryId);
    fence.Name = name;
    fence.Type = GeometryType.Polygon;
    fence.SetPoints(new Polygon(points.Split(';').Select(p => p.Split(','))
        .Select(p => new Point(double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture)))));
    return fence;
}

// Decodes an alarm field, sets the named flags, and shows the flags, both texts and the field
// encoded again.
static object Alarm(long field, string[] set)
{
    var alarm = UniAlarm.ConvertFromJT(field);
    foreach (var name in set)
    {
        alarm.SetAlarm(Enum.Parse<AlarmType>(name), true);
    }

    return new
    {
        Flags = Enum.GetValues<AlarmType>().Where(alarm.GetAlarm).Select(a => a.ToString()),
        Text = UniAlarm.GetDescStr(alarm),
        TextEn = UniAlarm.GetDescStrEn(alarm),
        Alarm = UniAlarm.ConvertToJT(alarm),
    };
}
