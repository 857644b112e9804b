/*
 * Runs Gps51Client against the in-process Gps51Stub. Every request goes through real HTTP,
 * annotation checks and the stub's login. The fixture starts one stub for the whole class, so
 * groups and fences added by one test stay in the stub's memory for the others. That is why each
 * test finds its own group by CategoryId instead of expecting an empty list. Positions, tracks,
 * mileage and fuel come from the stub's data file, and the expected numbers depend on it.
 */
using System.ComponentModel.DataAnnotations;
using Gps51Service;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Earthwork.Gps51;
using RenneVik.Earthwork.Gps51.Request;
using RenneVik.Earthwork.Gps51.Response;
using Xunit;

namespace RenneVik.Earthwork.Gps51.Tests;

/// <summary>
/// Starts the stand-in service on a free port of 127.0.0.1 with a test account.
/// </summary>
public sealed class StubFixture : IAsyncLifetime
{
    private WebApplication app;

    public string BaseUrl { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the server pick a free port. These command-line values override
        // appsettings.json, so the account is tester with password secret and server id 42.
        app = Gps51Stub.Build(["--urls", "http://127.0.0.1:0", "--Account:UserName", "tester", "--Account:Password", "secret", "--Account:ServerId", "42"]);
        await app.StartAsync();
        // After StartAsync, Urls holds the bound address with its actual port. Single assumes
        // exactly one address is bound.
        BaseUrl = app.Urls.Single() + "/webapi";
    }

    public async Task DisposeAsync() => await app.DisposeAsync();

    /// <summary>
    /// Registers and resolves the client as the example does, for the given account and address.
    /// </summary>
    public IGps51Client Client(string password = "secret", string baseUrl = null)
    {
        // A null password or a different address lets a test reach the client's checks without
        // logging in.
        var configuration = new Gps51Configuration { Gps51 = new Gps51Options { UserName = "tester", Password = password, BaseUrl = baseUrl ?? BaseUrl } };
        // Each call builds a new provider, so each client starts with no token and logs in on its
        // first request.
        return new ServiceCollection().AddSingleton(configuration).AddTransient<IGps51Client, Gps51Client>().BuildServiceProvider().GetRequiredService<IGps51Client>();
    }
}

public class ClientTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// The int cast drops any minutes, so a +05:30 zone gives +5 hours. BaseUtcOffset also leaves
    /// out daylight saving.
    /// </summary>
    private static readonly TimeSpan Offset = TimeSpan.FromHours((int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours);

    /// <summary>
    /// The local time, in the zone that the requests send, of an instant in UTC.
    /// </summary>
    private static DateTime Local(string utc) => DateTimeOffset.Parse(utc).ToOffset(Offset).DateTime;

    /// <summary>
    /// Points are (lon, lat). The four corners go counter-clockwise from 114.30, 30.50, with each
    /// side `size` degrees long, and the first point is not repeated at the end.
    /// </summary>
    private static System.Polygon Square(double size) => [new(114.30, 30.50), new(114.30 + size, 30.50), new(114.30 + size, 30.50 + size), new(114.30, 30.50 + size)];

    [Fact]
    public async Task LogsInWithTheConfiguredAccount()
    {
        var token = await stub.Client().GetAccessTokenAsync();

        // The stub's token is a Guid written with "N", which is 32 lowercase hex digits.
        Assert.Matches("^[0-9a-f]{32}$", token.Token);
        Assert.Equal(42, token.ServerId);
    }

    [Fact]
    public async Task AddsRenamesAndDeletesAFenceGroup()
    {
        var client = stub.Client();

        var added = await client.AddGroupAsync(new AddGeoFenceGroupRequest { Name = "工地A" });
        var edited = await client.EditGroupAsync(new EditGeoFenceGroupRequest { CategoryId = added.Record.CategoryId, Name = "工地B" });
        var deleted = await client.DeleteGroupAsync(added.Record.CategoryId);

        Assert.True(added.IsSuccessful);
        Assert.Equal("tester", added.Record.Creater);
        // A rename changes the name but keeps the group's CategoryUuid.
        Assert.Equal(("工地B", added.Record.CategoryUuid), (edited.Record.Name, edited.Record.CategoryUuid));
        Assert.True(deleted.IsSuccessful);
        Assert.DoesNotContain((await client.GetListAsync()).Categorys, g => g.CategoryId == added.Record.CategoryId);
    }

    [Fact]
    public async Task ListsTheGroupsWithTheirFences()
    {
        var client = stub.Client();
        var group = (await client.AddGroupAsync(new AddGeoFenceGroupRequest { Name = "取土场" })).Record;
        var fence = new AddGeoFenceRequest { Name = "入口", CategoryId = group.CategoryId, Type = GeometryType.Polygon, TriggerEvent = TriggerEvent.ExitFencePowerOff };
        fence.SetPoints(Square(0.01));
        await client.AddAsync(fence);

        var list = await client.GetListAsync();

        // Other tests' groups are also present, so the new group is picked by its id, and it must
        // hold exactly one fence.
        var listed = Assert.Single(list.Categorys.Single(g => g.CategoryId == group.CategoryId).Records);
        Assert.Equal(("入口", TriggerEvent.ExitFencePowerOff), (listed.Name, listed.TriggerEvent));
        // The fence's points must come back through JSON unchanged from the square that was sent.
        Assert.Equal(Square(0.01).ToGeoPolygon(), listed.GetPoints());
    }

    [Fact]
    public async Task AddsEditsAndDeletesAFenceWithItsShape()
    {
        var client = stub.Client();
        var group = (await client.AddGroupAsync(new AddGeoFenceGroupRequest { Name = "弃土场" })).Record;
        var fence = new AddGeoFenceRequest { Name = "出口", CategoryId = group.CategoryId, Type = GeometryType.Polygon };
        fence.SetPoints(Square(0.01));

        var added = (await client.AddAsync(fence)).Record;
        var edit = new EditGeoFenceRequest { Id = added.Id, Name = "出口2", CategoryId = group.CategoryId, Type = GeometryType.Polygon };
        edit.SetPoints(Square(0.02));
        var edited = (await client.EditAsync(edit)).Record;
        var listed = (await client.GetListAsync()).Categorys.Single(g => g.CategoryId == group.CategoryId).Records.Single();
        var deleted = await client.DeleteAsync(new DeleteGeoFenceRequest { Id = added.Id, CategoryId = group.CategoryId });

        // An edit keeps the fence's id and uuid, because the stub keeps the first uuid stored for
        // an id.
        Assert.Equal((added.Id, added.Uuid, "出口2"), (edited.Id, edited.Uuid, edited.Name));
        Assert.Equal(Square(0.02).ToGeoPolygon(), listed.GetPoints());
        Assert.True(deleted.IsSuccessful);
        Assert.Empty((await client.GetListAsync()).Categorys.Single(g => g.CategoryId == group.CategoryId).Records);
    }

    [Fact]
    public async Task GetsTheLastPositionOfEachAskedDevice()
    {
        var client = stub.Client();

        // The project id of 1 is not sent. Device 10001 is stopped, so its park point and time
        // mark where its last stop began, 3600 seconds before its newest report.
        var one = Assert.Single(await client.GetLastPositionAsync(1, ["10001"]));
        var all = await client.GetLastPositionAsync(1, []);

        Assert.Equal((30.506, 114.307, 123400d, 5058), (one.Callat, one.Callon, one.TotalDistance, one.Totaloil));
        Assert.Equal((0, 3600L, new DateTime(2026, 12, 2, 10, 0, 0)), (one.Moving, one.ParkDuration, one.ParkTime));
        // Asking for no devices returns every device, in the order each first appears in the
        // time-sorted reports.
        Assert.Equal(["10001", "10002"], all.Select(p => p.DeviceId));
        Assert.Equal((1, 30d), (all.Last().Moving, all.Last().Speed));
    }

    [Fact]
    public async Task PlaysBackATrackOverATimeSpan()
    {
        // Local turns the UTC bounds into the whole-hour zone the request carries, so the stub
        // reads back the same instants. Both bounds are inclusive, so the first point is the one
        // reported at the begin time.
        var tracks = await stub.Client().GetTracksAsync(new TrackRequest { DeviceId = "10001", BeginDate = Local("2026-12-01T08:30:00Z"), EndDate = Local("2026-12-01T10:00:00Z") });

        Assert.Equal(10001, tracks.DeviceId);
        Assert.Equal([30.501, 30.502, 30.502], tracks.Record.Select(t => t.Callat));
        Assert.Equal(DateTimeOffset.Parse("2026-12-01T08:30:00Z").ToUnixTimeMilliseconds(), tracks.Record.First().UpdateTime);
    }

    [Fact]
    public async Task ReportsTheMileageOfEachDay()
    {
        var mileage = await stub.Client().QueryMileageDetailAsync(new MileageDetailRequest { DeviceId = "10001", BeginDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 3) });

        // The span covers three days, but a day without reports gets no record, so two are
        // returned.
        Assert.Equal(["2026-12-01", "2026-12-02"], mileage.Records.Select(m => m.StatisticsDay));
        Assert.Equal([1500d, 1900d], mileage.Records.Select(m => m.TotalDistance));
        // The first day's distance is 121500 - 120000 = 1500 m, and ignition-on intervals add up
        // to 7200 s, or two hours.
        Assert.Equal((120000, 121500, 7200), (mileage.Records.First().MinTotalDistance, mileage.Records.First().MaxTotalDistance, mileage.Records.First().TotalAcc));
    }

    [Fact]
    public async Task ReportsFuelAndWorkHoursPerDevice()
    {
        var report = await stub.Client().QueryReportOilManHourByTime(new ReportOilManHourByTimeRequest
        {
            DeviceIds = ["10001"], BeginDate = Local("2026-12-01T08:00:00Z"), EndDate = Local("2026-12-02T09:00:00Z"),
        });

        var summary = Assert.Single(report.Records).Summary;
        // Totals are the last report minus the first within the span: 3000 m and 46 of fuel. The
        // ignition time is 10800 s, or three hours.
        Assert.Equal(("10001", 3000, 46, 10800), (summary.DeviceId, summary.TotalDistance, summary.TotalOil, summary.TotalAcc));
    }

    [Fact]
    public async Task ARefusedLoginThrowsWithTheServicesCause()
    {
        var client = stub.Client(password: "wrong");

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => client.GetAccessTokenAsync());
        // The client has no token, so CallAsync logs in first and throws the same refusal before
        // the list is asked for.
        await Assert.ThrowsAsync<InvalidOperationException>(() => client.GetListAsync());

        Assert.Equal("用户名或密码错误", error.Message);
    }

    [Fact]
    public async Task ARequestThatFailsItsAnnotationsIsNeverSent()
    {
        // Nothing listens on this address: a request that left would fail with HttpRequestException.
        var client = stub.Client(baseUrl: "http://127.0.0.1:9/webapi");

        // Validation runs before any login or send. Type 9 is outside GeometryType, so the type
        // annotation's message comes back.
        var error = await Assert.ThrowsAsync<ValidationException>(() => client.AddAsync(new AddGeoFenceRequest { Name = "入口", Type = (GeometryType)9 }));
        // A null password leaves the hashed password null, and the login request fails its own
        // annotation before it is sent.
        var login = await Assert.ThrowsAsync<ValidationException>(() => stub.Client(password: null, baseUrl: "http://127.0.0.1:9/webapi").GetAccessTokenAsync());

        Assert.Equal("无效的围栏类型", error.Message);
        Assert.Equal("密码不能为空", login.Message);
    }

    [Fact]
    public async Task AnEditOrDeleteOfAnUnknownIdGetsTheServicesCause()
    {
        var client = stub.Client();
        var group = (await client.AddGroupAsync(new AddGeoFenceGroupRequest { Name = "临时" })).Record;

        // For each unknown id the stub answers with status 1 and a cause. Outside login and last
        // positions, the client returns such replies without throwing.
        var editGroup = await client.EditGroupAsync(new EditGeoFenceGroupRequest { CategoryId = 9999, Name = "x" });
        var deleteGroup = await client.DeleteGroupAsync(9999);
        var editFence = await client.EditAsync(new EditGeoFenceRequest { Id = 9999, Name = "x", CategoryId = group.CategoryId, Type = GeometryType.Circle });
        var deleteFence = await client.DeleteAsync(new DeleteGeoFenceRequest { Id = 9999, CategoryId = group.CategoryId });

        Assert.Equal([(1, "分组不存在"), (1, "分组不存在"), (1, "围栏不存在"), (1, "围栏不存在")],
            new BaseResponse[] { editGroup, deleteGroup, editFence, deleteFence }.Select(r => (r.Status, r.Cause)));
    }
}
