namespace System;

/// <summary>
/// 围栏点集合类，继承自 List<Point>，并提供额外的方法。
/// </summary>
public class PointCollection : List<Point>, IGeometry, RenneVik.IEntity
{
    /// <summary>
    /// 初始化 <see cref="PointCollection"/> 类的新实例。
    /// </summary>
    public PointCollection() : base()
    {
    }

    /// <summary>
    /// 初始化 <see cref="PointCollection"/> 类的新实例，并指定初始容量。
    /// </summary>
    /// <param name="capacity">初始容量。</param>
    public PointCollection(int capacity) : base(capacity)
    {
    }

    /// <summary>
    /// 初始化 <see cref="PointCollection"/> 类的新实例，并使用指定集合初始化。
    /// </summary>
    /// <param name="points">初始化的点集合。</param>
    public PointCollection(IEnumerable<Point> points) : base(points)
    {
    }

    /// <summary>
    /// 获取所有点的中心点。
    /// </summary>
    /// <returns>返回一个中心点（Point）：如果集合为空，则返回 null。</returns>
    public Point CalculateCentroid()
    {
        // An empty collection returns null, which avoids dividing by zero.
        if (Count == 0)
        {
            return null; // 空集合，返回 null
        }

        var sumX = 0.0;
        var sumY = 0.0;

        foreach (var point in this)
        {
            // This is a plain mean of X and Y that ignores Z and M. For example, (0,0), (2,0) and
            // (2,2) give (4/3, 2/3).
            sumX += point.X;
            sumY += point.Y;
        }

        return new Point(sumX / Count, sumY / Count);
    }

    /// <summary>
    /// 返回点集合的字符串表示。
    /// </summary>
    public override string ToString()
    {
        return $"POINT COLLECTION ({Count} points)";
    }
}

/// <summary>
/// 围栏类型
/// </summary>
public class Polygon : PointCollection
{
    /// <summary>
    /// List of ring points that is stored open. The closing point is added only when converting to
    /// NetTopologySuite.
    /// </summary>
    public Polygon() : base()
    {
    }

    public Polygon(int capacity) : base(capacity)
    {
    }

    public Polygon(IEnumerable<Point> points) : base(points)
    {
    }

    /// <summary>
    /// 将自定义 Polygon 类隐式转换为 Geometries.Polygon 类。
    /// </summary>
    /// <param name="polygon">自定义 Polygon 对象。</param>
    /// <returns>转换后的 Geometries.Polygon 对象。</returns>
    public static implicit operator NetTopologySuite.Geometries.Polygon(Polygon polygon)
    {
        if (polygon == null)
        {
            return null;
        }

        // Throws if there are fewer than three distinct points.
        return polygon.ToGeoPolygon();
    }
}

/// <summary>
/// 线类型
/// </summary>
public class LineString : PointCollection
{
    public LineString() : base()
    {
    }

    public LineString(int capacity) : base(capacity)
    {
    }

    public LineString(IEnumerable<Point> points) : base(points)
    {
    }

    /// <summary>
    /// 将自定义 LineString 类隐式转换为 Geometries.LineString 类。
    /// </summary>
    /// <param name="lineString">自定义 LineString 对象。</param>
    /// <returns>转换后的 Geometries.LineString 对象。</returns>
    public static implicit operator NetTopologySuite.Geometries.LineString(LineString lineString)
    {
        if (lineString == null)
        {
            return null;
        }

        // Throws if there are fewer than two points.
        return lineString.ToGeoLineString();
    }
}
