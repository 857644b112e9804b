namespace System;

/// <summary>
/// Marks the geometry types (Point and the point collections) that AsBinary writes as WKB.
/// </summary>
public interface IGeometry
{
}
