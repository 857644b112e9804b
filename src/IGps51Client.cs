/*
 * Declares the asynchronous operations of the tracking-service client. These cover creating,
 * editing and deleting geofence groups and geofences, listing geofences and obtaining an access
 * token. They also fetch last positions, track playback, mileage detail and oil and man-hour
 * reports. Every method accepts an optional cancellation token. Through the Furion ITransient
 * marker, implementations are registered with a transient lifetime by dependency injection.
 */
using Furion.DependencyInjection;
using RenneVik.Client;
using RenneVik.Earthwork.Gps51.Request;
using RenneVik.Earthwork.Gps51.Response;

namespace RenneVik.Earthwork.Gps51;

public interface IGps51Client : IClient, ITransient, IPrivateDependency
{
    Task<GeoFenceGroupResponse> AddGroupAsync(AddGeoFenceGroupRequest request, CancellationToken cancellationToken = default);
    Task<GeoFenceGroupResponse> EditGroupAsync(EditGeoFenceGroupRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Groups are deleted by id alone, whereas geofences are deleted through a
    /// DeleteGeoFenceRequest object.
    /// </summary>
    Task<DefaultResponse> DeleteGroupAsync(int id, CancellationToken cancellationToken = default);
    Task<GeoFencesResponse> GetListAsync(CancellationToken cancellationToken = default);
    Task<GeoFenceResponse> AddAsync(AddGeoFenceRequest request, CancellationToken cancellationToken = default);
    Task<GeoFenceResponse> EditAsync(EditGeoFenceRequest request, CancellationToken cancellationToken = default);
    Task<DefaultResponse> DeleteAsync(DeleteGeoFenceRequest request, CancellationToken cancellationToken = default);
    Task<AccessTokenResponse> GetAccessTokenAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the other methods, this takes a project id plus a set of device ids and returns a
    /// sequence of results instead of a response wrapper.
    /// </summary>
    Task<IEnumerable<LastPositionResult>> GetLastPositionAsync(long projectId, IEnumerable<string> deviceIds, CancellationToken cancellationToken = default);

    /// <summary>
    /// 回放轨迹
    /// </summary>
    Task<TracksResponse> GetTracksAsync(TrackRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 查询时间段里程详细 
    /// </summary>
    Task<MileageDetailResponse> QueryMileageDetailAsync(MileageDetailRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 查询时间段工时油耗
    /// </summary>
    Task<ReportOilManHourByTimeResponse> QueryReportOilManHourByTime(ReportOilManHourByTimeRequest request, CancellationToken cancellationToken = default);
}
