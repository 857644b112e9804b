using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace System;

/// <summary>
/// 表示一个二维坐标点，支持可选的高度（Z）和时间戳（M）。
/// </summary>
[Serializable]
public abstract class Point<TValue> : IComparable, IComparable<Point<TValue>>, IEquatable<Point<TValue>>
where TValue : struct, IComparable, IComparable<TValue>, IEquatable<TValue>
{
    /// <summary>
    /// Z and M are optional. Null means "not measured", which is different from a value of zero.
    /// </summary>
    public Point(TValue x, TValue y, Nullable<TValue> z = null, Nullable<TValue> m = null)
    {
        X = x;
        Y = y;
        Z = z;
        M = m;
    }

    /// <summary>
    /// Chains to the main constructor with default X and Y and null Z and M.
    /// </summary>
    public Point() : this(default, default, default, default)
    {
    }

    /// <summary>
    /// 获取或设置 X 坐标。
    /// </summary>
    public virtual TValue X { get; set; }

    /// <summary>
    /// 获取或设置 Y 坐标。
    /// </summary>
    public virtual TValue Y { get; set; }

    /// <summary>
    /// 获取或设置高度（Z 值），如果未指定则为 null。
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual Nullable<TValue> Z { get; set; }

    /// <summary>
    /// 获取或设置时间戳（M 值），如果未指定则为 null。
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual Nullable<TValue> M { get; set; }

    /// <summary>
    /// Each subclass decides what counts as an empty reading.
    /// </summary>
    public abstract bool IsEmpty();

    /// <summary>
    /// Null and non-Point arguments throw here, whereas the typed overload treats null as smaller
    /// than any point.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException(nameof(obj));
        }

        if (obj is not Point<TValue> other)
        {
            throw new ArgumentException($"无效的类型：'{obj.GetType()}'", nameof(obj));
        }

        return CompareTo(other);
    }

    /// <summary>
    /// 按 X -> Y -> Z -> M 的顺序进行比较。
    /// </summary>
    public virtual int CompareTo(Point<TValue> other)
    {
        if (other == null)
        {
            return 1; // 任何对象都大于 null
        }

        // 比较 X
        var compareX = X.CompareTo(other.X);
        if (compareX != 0)
        {
            return compareX;
        }

        // 比较 Y
        var compareY = Y.CompareTo(other.Y);
        if (compareY != 0)
        {
            return compareY;
        }

        // 比较 Z（处理 null）
        var compareZ =
        (Z.HasValue || other.Z.HasValue) ?
        Z == null ? -1 : other.Z == null ? 1 : Z.Value.CompareTo(other.Z) : 0;
        // A null Z sorts before any value, and two null Zs compare equal. M follows the same rule.
        if (compareZ != 0)
        {
            return compareZ;
        }

        // 比较 M（处理 null）
        return
           (M.HasValue || other.M.HasValue) ?
           M == null ? -1 : other.M == null ? 1 : M.Value.CompareTo(other.M) : 0;
    }

    /// <summary>
    /// 判断两个点是否相等（按顺序比较）。
    /// </summary>
    public virtual bool Equals(Point<TValue> other)
    {
        // Equality is defined through CompareTo, so it agrees with sort order. GetHashCode is not
        // overridden to match.
        return other != null && CompareTo(other) == 0;
    }
}

/// <summary>
/// 表示一个二维坐标点，支持可选的高度（Z）和时间戳（M）。
/// </summary>
public class Point : Point<System.Double>, IGeometry, RenneVik.IEntity
{
    public Point() : base(0, 0, null, null)
    {
    }

    /// <summary>
    /// 初始化 <see cref="Point"/> 类的新实例，仅包含 X 和 Y 坐标。
    /// </summary>
    /// <param name="x">X 坐标。</param>
    /// <param name="y">Y 坐标。</param>
    public Point(Double x, Double y) : base(x, y, null, null)
    {
    }

    /// <summary>
    /// 初始化 <see cref="Point"/> 类的新实例，包含 X、Y 和 Z 坐标。
    /// </summary>
    /// <param name="x">X 坐标。</param>
    /// <param name="y">Y 坐标。</param>
    /// <param name="z">Z 坐标。</param>
    public Point(Double x, Double y, Double z) : base(x, y, z, null)
    {
    }

    /// <summary>
    /// 初始化 <see cref="Point"/> 类的新实例，包含 X、Y、Z 和 M 坐标。
    /// </summary>
    /// <param name="x">X 坐标。</param>
    /// <param name="y">Y 坐标。</param>
    /// <param name="z">Z 坐标。</param>
    /// <param name="m">时间戳（M 值）。</param>
    public Point(Double x, Double y, Double z, Double m) : base(x, y, z, m)
    {
    }

    /// <summary>
    /// 如果点的任何坐标是空的，则返回什么值。通常这些坐标是以GPS采集失败，那么就是空值
    /// </summary>
    /// <returns>True if this point's x or y coordinate are empty</returns>
    public override bool IsEmpty()
    {
        // A null Z or M reads as NaN, so a point built with (0,0) and no Z or M counts as empty.
        return X == 0.0D && Y == 0.0D && Double.IsNaN(Z.GetValueOrDefault(Double.NaN)) && Double.IsNaN(M.GetValueOrDefault(Double.NaN));
    }

    /// <summary>
    /// 将自定义 Point 类隐式转换为 NTS.Point 类。
    /// </summary>
    /// <param name="point">自定义 Point 对象。</param>
    /// <returns>转换后的 NTS.Point 对象。</returns>
    public static implicit operator NetTopologySuite.Geometries.Point(Point point)
    {
        if (point == null)
        {
            return null;
        }

        // Goes through the shared factory, so the result has SRID 4326.
        return point.ToGeoPoint();
    }
}
