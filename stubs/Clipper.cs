// Stand-in for Clipper (ClipperLib) polygon functions, handing on to the Clipper2 package.
// A Path is a std::vector of 16-byte IntPoints (x, y as 64-bit ints); Paths is a std::vector of
// 24-byte Paths.
using Clipper2Lib;

internal unsafe partial class Module1
{
    private static Path64 ReadPath(std.IntPointAllocator* path)
    {
        long* p = *(long**)path;
        ulong count = VectorCount(path, 16);
        Path64 result = new Path64((int)count);
        for (ulong i = 0; i < count; i++)
        {
            result.Add(new Point64(p[2 * i], p[2 * i + 1]));
        }
        return result;
    }

    private static Paths64 ReadPaths(std.IntPointVectorBase2* paths)
    {
        ulong count = VectorCount(paths, 24);
        Paths64 result = new Paths64((int)count);
        for (ulong i = 0; i < count; i++)
        {
            result.Add(ReadPath((std.IntPointAllocator*)(*(byte**)paths + i * 24)));
        }
        return result;
    }

    private static void WritePath(std.IntPointAllocator* path, Path64 points)
    {
        VectorClear(path);
        VectorReserve(path, (ulong)points.Count, 16);
        long* xy = stackalloc long[2];
        foreach (Point64 point in points)
        {
            xy[0] = point.X;
            xy[1] = point.Y;
            VectorPushBack(path, xy, 16);
        }
    }

    private static void WritePaths(std.IntPointVectorBase2* paths, Paths64 polygons)
    {
        byte** v = (byte**)paths;
        DestroyPointVectorRange((std.IntPointAllocator*)v[0], (std.IntPointAllocator*)v[1], null);
        VectorClear(paths);
        foreach (Path64 polygon in polygons)
        {
            WritePath((std.IntPointAllocator*)VectorPushBack(paths, null, 24), polygon);
        }
    }

    /// <summary>Clipper's SimplifyPolygons: the union of the polygons under the fill rule.</summary>
    internal static void SimplifyPolygons(std.IntPointVectorBase2* in_polys, std.IntPointVectorBase2* out_polys, ClipperLib.PolyFillType fillType)
    {
        WritePaths(out_polys, Clipper.Union(ReadPaths(in_polys), (FillRule)fillType));
    }

    /// <summary>Clipper's OffsetPolygons with its default square joins.</summary>
    internal static void OffsetPolygons(std.IntPointVectorBase2* in_polys, std.IntPointVectorBase2* out_polys, double delta)
    {
        WritePaths(out_polys, Clipper.InflatePaths(ReadPaths(in_polys), delta, JoinType.Square, EndType.Polygon, 2.0, 0.0));
    }

    /// <summary>One polygon offset; the first polygon of the result, or none.</summary>
    internal static void OffsetPolygon(std.IntPointAllocator* in_poly, std.IntPointAllocator* out_poly, double delta)
    {
        Paths64 result = Clipper.InflatePaths(new Paths64 { ReadPath(in_poly) }, delta, JoinType.Square, EndType.Polygon, 2.0, 0.0);
        WritePath(out_poly, result.Count != 0 ? result[0] : new Path64());
    }

    /// <summary>Clipper's Area: signed, positive for counter-clockwise points.</summary>
    internal static double PolygonArea(std.IntPointAllocator* poly)
    {
        return Clipper.Area(ReadPath(poly));
    }
}
