/*
 * Tests conversions between the project's System geometry types and NetTopologySuite geometries.
 * It covers fence storage, binary encoding and decoding with the SRID, input refused for too few
 * points, removal of a ring's closing point, the centroid, detection of empty readings, and point
 * ordering. Each test builds its own inputs, so they share no state.
 */
using NetTopologySuite.Geometries;
using Xunit;

namespace RenneVik.Earthwork.Gps51.Tests;

public class GeometryTests
{
    /// <summary>
    /// Only the first corner has a Z value, 5, so the tests can see how a missing Z is carried.
    /// </summary>
    private static System.Polygon Triangle() => [new(0, 0, 5), new(2, 0), new(2, 2)];

    [Fact]
    public void AFenceKeepsItsPolygonThroughSetPointsAndGetPoints()
    {
        var fence = new GeoFence();

        fence.SetPoints(Triangle());
        var polygon = fence.GetPoints();

        // SetPoints stamps SRID 4326 on the stored polygon.
        Assert.Equal(4326, polygon.SRID);
        // The stored ring is closed by repeating the first point, so three corners give four
        // coordinates.
        Assert.Equal([(0d, 0d), (2d, 0d), (2d, 2d), (0d, 0d)], polygon.Coordinates.Select(c => (c.X, c.Y)));
        Assert.Equal(5, polygon.Coordinates[0].Z);
        // A missing Z or M comes back as NaN.
        Assert.True(double.IsNaN(polygon.Coordinates[1].Z) && double.IsNaN(polygon.Coordinates[1].M));
        // A fence that was never given points yields an empty polygon.
        Assert.True(new GeoFence().GetPoints().IsEmpty);
    }

    [Fact]
    public void GeometriesGoToWkbWithTheirSridAndBack()
    {
        var point = new System.Point(114.3, 30.5).AsBinary();
        var polygon = Triangle().AsBinary();
        var line = new System.LineString([new(0, 0), new(1, 1)]).AsBinary();

        // The point takes 25 bytes: four bytes for the SRID, then 21 bytes of WKB (1 for byte
        // order, 4 for the type, 16 for two doubles).
        Assert.Equal(25, point.Length);
        // The first four bytes are the SRID, 0x10E6 = 4326, in little-endian order.
        Assert.Equal([0xE6, 0x10, 0, 0], polygon[..4]);
        Assert.Equal((114.3, 30.5), (point.ToGeometry<System.Point>().X, point.ToGeometry<System.Point>().Y));
        Assert.Equal([(0d, 0d), (2d, 0d), (2d, 2d)], polygon.ToGeometry<System.Polygon>().Select(p => (p.X, p.Y)));
        Assert.Equal([(0d, 0d), (1d, 1d)], line.ToGeometry<System.LineString>().Select(p => (p.X, p.Y)));
        // AsBinaryWithSrid on the NetTopologySuite line must give the same bytes as AsBinary on
        // the System line.
        Assert.Equal(line, ((NetTopologySuite.Geometries.LineString)new System.LineString([new(0, 0), new(1, 1)])).AsBinaryWithSrid());
    }

    [Fact]
    public void TooFewPointsAreRefused()
    {
        // Three points whose first equals the last are refused, while a polygon with no points
        // throws ArgumentNullException instead.
        Assert.Throws<ArgumentException>(() => new System.Polygon([new(0, 0), new(1, 1), new(0, 0)]).ToGeoPolygon());
        Assert.Throws<ArgumentNullException>(() => new System.Polygon().ToGeoPolygon());
        Assert.Throws<ArgumentException>(() => new System.LineString([new(0, 0)]).ToGeoLineString());
        Assert.Throws<ArgumentException>(() => new GeometryFactory().CreateLineString([new(0, 0), new(1, 1)]).ToPolygon());
    }

    [Fact]
    public void AClosedRingLosesItsClosingPoint()
    {
        var ring = new GeometryFactory().CreatePolygon([new(0, 0), new(2, 0), new(2, 2), new(0, 0)]);

        Assert.Equal([(0d, 0d), (2d, 0d), (2d, 2d)], ring.ToPolygon().Select(p => (p.X, p.Y)));
    }

    [Fact]
    public void TheCentroidIsTheMeanOfThePoints()
    {
        var centroid = Triangle().CalculateCentroid();

        // (0+2+2)/3 = 4/3 and (0+0+2)/3 = 2/3, and a collection with no points gives null.
        Assert.Equal((4 / 3d, 2 / 3d), (centroid.X, centroid.Y));
        Assert.Null(new System.PointCollection().CalculateCentroid());
    }

    [Fact]
    public void APointAtZeroWithNoZOrMIsAFailedReading()
    {
        // Zeroes without Z or M count as empty, but the same point with Z and M set to 0 does not.
        Assert.True(new System.Point(0, 0).IsEmpty());
        Assert.False(new System.Point(0, 0, 0, 0).IsEmpty());
    }

    [Fact]
    public void PointsSortByXThenYThenZThenM()
    {
        System.Point[] points = [new(1, 1, 1, 2), new(1, 1, 1), new(1, 1), new(0, 5), new(1, 0), new(1, 1, 1, 1)];

        Array.Sort(points);

        // Missing Z and M print as empty text and sort before any value.
        Assert.Equal(["0 5  ", "1 0  ", "1 1  ", "1 1 1 ", "1 1 1 1", "1 1 1 2"], points.Select(p => $"{p.X} {p.Y} {p.Z} {p.M}"));
        Assert.True(new System.Point(1, 1, 1).Equals(new System.Point(1, 1, 1)));
        Assert.Throws<ArgumentException>(() => new System.Point().CompareTo("x"));
    }
}
