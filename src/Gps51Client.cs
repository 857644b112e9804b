using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using RenneVik.Earthwork.Gps51.Request;
using RenneVik.Earthwork.Gps51.Response;

namespace RenneVik.Earthwork.Gps51;

/// <summary>
/// Client of the GPS51 service. Each call checks its request against its DataAnnotations, then
/// posts it as JSON to the configured address with the action name and the token in the query.
/// It logs in with the configured account when it has no token yet. A reply whose status is not 0
/// is returned as it is, except for the login and the last positions, which throw with its cause.
/// </summary>
public class Gps51Client : IGps51Client
{
    private static readonly HttpClient Http = new();

    private static readonly JsonSerializerSettings Settings = new() { ContractResolver = new LowercaseContractResolver() };

    private readonly Gps51Options options;

    private string token;

    /// <summary>
    /// Takes the account and the address from the "Gps51" section of the host's settings.
    /// </summary>
    public Gps51Client(Gps51Configuration configuration)
    {
        options = configuration.Gps51;
    }

    public Task<GeoFenceGroupResponse> AddGroupAsync(AddGeoFenceGroupRequest request, CancellationToken cancellationToken = default)
        => CallAsync<GeoFenceGroupResponse>("addgeosystemcategory", request, cancellationToken);

    public Task<GeoFenceGroupResponse> EditGroupAsync(EditGeoFenceGroupRequest request, CancellationToken cancellationToken = default)
        => CallAsync<GeoFenceGroupResponse>("editgeosystemcategory", request, cancellationToken);

    public Task<DefaultResponse> DeleteGroupAsync(int id, CancellationToken cancellationToken = default)
        => CallAsync<DefaultResponse>("deletegeosystemcategory", new DeleteGeoFenceGroupRequest { CategoryId = id }, cancellationToken);

    public Task<GeoFencesResponse> GetListAsync(CancellationToken cancellationToken = default)
        => CallAsync<GeoFencesResponse>("querygeosystemrecords", null, cancellationToken);

    public Task<GeoFenceResponse> AddAsync(AddGeoFenceRequest request, CancellationToken cancellationToken = default)
        => CallAsync<GeoFenceResponse>("addgeosystemrecord", request, cancellationToken);

    public Task<GeoFenceResponse> EditAsync(EditGeoFenceRequest request, CancellationToken cancellationToken = default)
        => CallAsync<GeoFenceResponse>("editgeosystemrecord", request, cancellationToken);

    public Task<DefaultResponse> DeleteAsync(DeleteGeoFenceRequest request, CancellationToken cancellationToken = default)
        => CallAsync<DefaultResponse>("deletegeosystemrecord", request, cancellationToken);

    /// <summary>
    /// Logs in with the configured account, its password sent as the MD5 in lowercase hex, and
    /// keeps the token for the later calls.
    /// </summary>
    public async Task<AccessTokenResponse> GetAccessTokenAsync(CancellationToken cancellationToken = default)
    {
        var request = new LoginRequest
        {
            Username = options.UserName,
            Password = options.Password == null ? null : Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(options.Password))),
            From = options.From,
            Type = options.Type,
        };
        Validate(request);
        var response = await SendAsync<LoginResponse>("login", request, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new InvalidOperationException(response.Cause);
        }

        token = response.Token;
        return new AccessTokenResponse { Token = response.Token, ServerId = response.ServerId };
    }

    /// <summary>
    /// The project id has no field in the request and is not sent.
    /// </summary>
    public async Task<IEnumerable<LastPositionResult>> GetLastPositionAsync(long projectId, IEnumerable<string> deviceIds, CancellationToken cancellationToken = default)
    {
        var response = await CallAsync<LastPositionResponse>("lastposition", new LastPositionRequest { UserName = options.UserName, DeviceIds = deviceIds }, cancellationToken);
        return response.IsSuccessful ? response.Records : throw new InvalidOperationException(response.Cause);
    }

    public Task<TracksResponse> GetTracksAsync(TrackRequest request, CancellationToken cancellationToken = default)
        => CallAsync<TracksResponse>("querytracks", request, cancellationToken);

    public Task<MileageDetailResponse> QueryMileageDetailAsync(MileageDetailRequest request, CancellationToken cancellationToken = default)
        => CallAsync<MileageDetailResponse>("reportmileagedetail", request, cancellationToken);

    public Task<ReportOilManHourByTimeResponse> QueryReportOilManHourByTime(ReportOilManHourByTimeRequest request, CancellationToken cancellationToken = default)
        => CallAsync<ReportOilManHourByTimeResponse>("reportoilmanhourbytime", request, cancellationToken);

    /// <summary>
    /// Checks the request, logs in if there is no token yet, and sends the request with the token.
    /// </summary>
    private async Task<T> CallAsync<T>(string action, IRequest request, CancellationToken cancellationToken)
    {
        Validate(request);
        if (token == null)
        {
            await GetAccessTokenAsync(cancellationToken);
        }

        return await SendAsync<T>($"{action}&token={Uri.EscapeDataString(token)}", request, cancellationToken);
    }

    /// <summary>
    /// Throws a ValidationException with the message of the first annotation that the request
    /// fails; a call with no request has nothing to check.
    /// </summary>
    private static void Validate(IRequest request)
    {
        if (request != null)
        {
            Validator.ValidateObject(request, new ValidationContext(request), true);
        }
    }

    private async Task<T> SendAsync<T>(string query, IRequest request, CancellationToken cancellationToken)
    {
        using var content = request == null ? null : new StringContent(JsonConvert.SerializeObject(request, Settings), Encoding.UTF8, "application/json");
        using var reply = await Http.PostAsync($"{options.BaseUrl}?action={query}", content, cancellationToken);
        reply.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<T>(await reply.Content.ReadAsStringAsync(cancellationToken), Settings);
    }
}
