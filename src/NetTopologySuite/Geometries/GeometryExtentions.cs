/*
 * Converts NetTopologySuite geometries back into the custom System point, polygon and line types
 * by copying each coordinate's X, Y, Z and M. It also writes geometries as WKB behind a four-byte
 * little-endian SRID. These methods undo the PointExtentions conversions, and the SRID layout is
 * the one ToGeometry reads.
 */
using System;
using System.Buffers.Binary;

namespace NetTopologySuite.Geometries;

public static class GeometryExtentions
{
    /// <summary>
    /// 将 NetTopologySuite 的 Geometry 对象转换为 RenneVik 的 Point
    /// </summary>
    /// <param name="geometry">NetTopologySuite 几何对象</param>
    /// <returns>RenneVik Point</returns>
    /// <exception cref="ArgumentNullException">当输入的几何对象为空时抛出异常</exception>
    public static System.Point ToPoint(this Geometry geometry)
    {
        if (geometry == null)
        {
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");
        }

        // Uses only the first coordinate, so a polygon or line yields its first vertex; a missing
        // Z or M arrives as NaN rather than null, which Point.IsEmpty treats the same way.
        return new System.Point(geometry.Coordinate.X, geometry.Coordinate.Y, geometry.Coordinate.Z, geometry.Coordinate.M);
    }

    /// <summary>
    /// 将 NetTopologySuite 的 Geometry 对象转换为 RenneVik 的 Polygon
    /// </summary>
    /// <param name="geometry">NetTopologySuite 几何对象</param>
    /// <returns>RenneVik Polygon</returns>
    /// <exception cref="ArgumentNullException">当输入的几何对象为空时抛出异常</exception>
    /// <exception cref="ArgumentException">当坐标数不足时抛出异常</exception>
    public static System.Polygon ToPolygon(this Geometry geometry)
    {
        if (geometry == null)
        {
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");
        }

        if (geometry.Coordinates.Length < 3)
        {
            throw new ArgumentException("Geometry must have at least 3 coordinates to form a polygon.", nameof(geometry));
        }

        var points = geometry.Coordinates.Select(c => new System.Point(c.X, c.Y, c.Z, c.M)).ToList();
        var first = points.First();
        var last = points.Last();

        // A closed ring repeats its first point at the end: a five-coordinate square ring loses
        // that copy and keeps four points, and ToGeoPolygon adds it back when converting again.
        if (first.Equals(last))
        {
            // A closed input with only three coordinates would leave just two distinct points
            // after the drop.
            if (geometry.Coordinates.Length < 4)
            {
                throw new ArgumentException("Geometry must have at least 4 coordinates to form a polygon.", nameof(geometry));
            }

            points.Remove(last);
        }

        var polygon = new System.Polygon();
        foreach (var item in points)
        {
            polygon.Add(item);
        }

        return polygon;
    }

    /// <summary>
    /// 将 NetTopologySuite 的 Geometry 对象转换为 RenneVik 的 LineString
    /// </summary>
    /// <param name="geometry">NetTopologySuite 几何对象</param>
    /// <returns>RenneVik LineString</returns>
    /// <exception cref="ArgumentNullException">当输入的几何对象为空时抛出异常</exception>
    public static System.LineString ToLineString(this Geometry geometry)
    {
        if (geometry == null)
        {
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");
        }

        // There is no count check, so one or zero coordinates give a LineString that
        // ToGeoLineString would later reject.
        var points = geometry.Coordinates.Select(c => new System.Point(c.X, c.Y, c.Z, c.M));
        System.LineString lineString = [];
        foreach (var item in points)
        {
            lineString.Add(item);
        }

        return lineString;
    }

    /// <summary>
    /// 将几何对象转换为WKB格式并在前面添加SRID
    /// </summary>
    public static byte[] AsBinaryWithSrid(this Geometry geometry)
    {
        byte[] wkb = geometry.AsBinary(); // 这个方法分配了新的字节数组
        byte[] sridData = new byte[4 + wkb.Length];

        // The first four bytes hold the SRID, so a 21-byte WKB buffer becomes 25 bytes.
        BinaryPrimitives.WriteInt32LittleEndian(sridData.AsSpan(0, 4), geometry.SRID); // 使用 Span<T> 避免拷贝
        Buffer.BlockCopy(wkb, 0, sridData, 4, wkb.Length);
        return sridData;
    }
}
