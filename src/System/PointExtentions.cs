using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System;
using System.Buffers.Binary;
using RenneVik;

namespace System;

/// <summary>
/// Extension methods that turn the System Point, Polygon and LineString types into NetTopologySuite
/// geometries and into binary form with a four-byte SRID header. Every geometry built here comes
/// from one shared factory, so each carries SRID 4326.
/// </summary>
public static class PointExtentions
{
    /// <summary>
    /// 定义一个共享的 GeometryFactory 实例
    /// </summary>
    internal readonly static GeometryFactory factory = new(new(), 4326);

    /// <summary>
    /// Converts a Point of type double to a NetTopologySuite Geometry Point.
    /// </summary>
    /// <param name="point">The Point to convert.</param>
    /// <returns>A NetTopologySuite Point.</returns>
    /// <exception cref="ArgumentNullException">Thrown when the input Point is null.</exception>
    public static NetTopologySuite.Geometries.Point ToGeoPoint(this Point point)
    {
        if (point == null)
        {
            throw new ArgumentNullException(nameof(point), "Point cannot be null.");
        }

        // Missing Z or M values become NaN. That keeps the coordinate a CoordinateZM without
        // inventing a zero height or measure.
        double z = point.Z.HasValue ? point.Z.Value : double.NaN;
        double m = point.M.HasValue ? point.M.Value : double.NaN;

        CoordinateZM coordinate = new(point.X, point.Y, z, m);
        return factory.CreatePoint(coordinate);
    }

    /// <summary>
    /// Converts a collection of Fences with nullable Z and M values to a NetTopologySuite Geometry Polygon.
    /// </summary>
    /// <param name="fences">The collection of Fences to convert.</param>
    /// <returns>A NetTopologySuite Polygon.</returns>
    /// <exception cref="ArgumentNullException">Thrown when the input Fences collection is null or empty.</exception>
    public static NetTopologySuite.Geometries.Polygon ToGeoPolygon(this IEnumerable<Point> fences)
    {
        // An empty sequence is rejected with ArgumentNullException, the same as null, so callers
        // cannot tell the two cases apart by exception type.
        if (!fences.HasVal())
        {
            throw new ArgumentNullException(nameof(fences), "Fences cannot be null or empty.");
        }

        var coordinatesArray = fences.Select(p => new CoordinateZM(p.X, p.Y,
            p.Z.HasValue ? p.Z.Value : double.NaN,
            p.M.HasValue ? p.M.Value : double.NaN)).ToArray();

        // If the first and last points are equal, the ring is already closed. Otherwise the first
        // point is appended to close it.
        var firstCoordinate = coordinatesArray.First();
        var lastCoordinate = coordinatesArray.Last();
        // Coordinate equality compares only X and Y, so differing Z or M values on matching
        // endpoints do not cause a duplicate closing point.
        if (!firstCoordinate.Equals(lastCoordinate))
        {
            coordinatesArray = [.. coordinatesArray, firstCoordinate];
        }

        // The count is checked after closing, so three distinct points are enough. For example, a
        // triangle of three points becomes four coordinates once closed.
        if (coordinatesArray.Length < 4)
        {
            throw new ArgumentException("Polygon must have at least 4 coordinates to form a closed shape.", nameof(fences));
        }

        return factory.CreatePolygon(coordinatesArray);
    }

    /// <summary>
    /// Converts a collection of Fences with nullable Z and M values to a NetTopologySuite LineString.
    /// </summary>
    /// <param name="lines">The collection of Fences to convert.</param>
    /// <returns>A NetTopologySuite LineString.</returns>
    /// <exception cref="ArgumentNullException">Thrown when the input Fences collection is null or empty.</exception>
    public static NetTopologySuite.Geometries.LineString ToGeoLineString(this IEnumerable<Point> lines)
    {
        if (!lines.HasVal())
        {
            throw new ArgumentNullException(nameof(lines), "Lines cannot be null or empty.");
        }

        // Count() enumerates the sequence again after HasVal, so a lazy source is walked more than
        // once.
        if (lines.Count() < 2)
        {
            throw new ArgumentException("At least two points are required to form a line.", nameof(lines));
        }

        var coordinatesArray = lines.Select(p => new CoordinateZM(p.X, p.Y,
            p.Z.HasValue ? p.Z.Value : double.NaN,
            p.M.HasValue ? p.M.Value : double.NaN)).ToArray();

        return factory.CreateLineString(coordinatesArray);
    }
    /// <summary>
    /// Converts a geometry to WKB (Well-Known Binary) format and prepends the SRID.
    /// </summary>
    /// <typeparam name="TGeometry">The type of geometry, which must implement IGeometry.</typeparam>
    /// <param name="geometry">The geometry to convert to WKB format.</param>
    /// <returns>A byte array representing the geometry in WKB format with the SRID prepended.</returns>
    public static byte[] AsBinary<TGeometry>(this TGeometry geometry) where TGeometry : IGeometry
    {
        // The WKB payload is built from the NetTopologySuite geometry, so the SRID written in the
        // header comes from the shared factory.
        Geometry geoEntity;
        switch (geometry)
        {
            // Polygon and LineString are tested after Point. Both derive from PointCollection, and
            // neither derives from Point.
            case Point point:
                geoEntity = point.ToGeoPoint();
                break;
            case Polygon polygon:
                geoEntity = polygon.ToGeoPolygon();
                break;
            case LineString lineString:
                geoEntity = lineString.ToGeoLineString();
                break;
            default:
                throw new ArgumentException("Unsupported geometry type");
        }

        byte[] wkb = geoEntity.AsBinary(); // 这个方法分配了新的字节数组
        // The layout is a four-byte little-endian SRID followed by the WKB bytes. For example, 21
        // bytes of WKB give a 25-byte array.
        byte[] sridData = new byte[4 + wkb.Length];

        BinaryPrimitives.WriteInt32LittleEndian(sridData.AsSpan(0, 4), geoEntity.SRID); // 使用 Span<T> 避免拷贝  
        Buffer.BlockCopy(wkb, 0, sridData, 4, wkb.Length);
        return sridData;
    }


    /// <summary>
    /// Converts a byte array in WKB (Well-Known Binary) format to a geometry object.
    /// </summary>
    /// <typeparam name="T">The type of geometry object to return (e.g., Point, Polygon, LineString).</typeparam>
    /// <param name="bytes">The byte array containing WKB data with SRID prepended.</param>
    /// <returns>A geometry object of type T representing the byte array.</returns>
    public static T ToGeometry<T>(this byte[] bytes)
    {
        // The input must hold at least four bytes. This layout is the one AsBinary and
        // AsBinaryWithSrid produce.
        int srid = BinaryPrimitives.ReadInt32LittleEndian(bytes.AsSpan(0, 4)); // 读取 SRID  
        byte[] wkb = bytes.AsSpan(4).ToArray(); // 获取剩余的 WKB 数据  

        var reader = new WKBReader();

        if (typeof(T) == typeof(Point))
        {
            // The cast throws InvalidCastException if the WKB holds a geometry of another kind
            // than the one requested.
            var point = (NetTopologySuite.Geometries.Point)reader.Read(wkb);
            point.SRID = srid;
            return (T)(object)point.ToPoint();
        }
        else if (typeof(T) == typeof(Polygon))
        {
            var polygon = (NetTopologySuite.Geometries.Polygon)reader.Read(wkb);
            polygon.SRID = srid;
            return (T)(object)polygon.ToPolygon();
        }
        else if (typeof(T) == typeof(LineString))
        {
            var lineString = (NetTopologySuite.Geometries.LineString)reader.Read(wkb);
            lineString.SRID = srid;
            return (T)(object)lineString.ToLineString();
        }

        // For any T other than Point, Polygon or LineString, the bytes are read for the SRID and
        // then ignored, and default is returned.
        return default;
    }
}
