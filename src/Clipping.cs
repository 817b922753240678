// Clipping one polygon by another (BCClipper): the intersection on the 1e9 integer grid by Clipper2.
using System;
using Clipper2Lib;

internal unsafe partial class Module1
{
    /// <summary>Writes the bounding box (x min, y min, x max, y max) of n interleaved x, y points.</summary>
    private static void PolygonBounds(double* pts, int n, double* box)
    {
        box[0] = box[1] = double.MaxValue;
        box[2] = box[3] = double.MinValue;
        for (int i = 0; i < n; i++)
        {
            box[0] = Math.Min(box[0], pts[2 * i]);
            box[1] = Math.Min(box[1], pts[2 * i + 1]);
            box[2] = Math.Max(box[2], pts[2 * i]);
            box[3] = Math.Max(box[3], pts[2 * i + 1]);
        }
    }

    private static Paths64 ToFixedPaths(BCClipper* self, double* pts, int n)
    {
        Path64 path = new Path64(n);
        for (int i = 0; i < n; i++)
        {
            path.Add(new Point64(ToFixedPoint(self, pts[2 * i], null), ToFixedPoint(self, pts[2 * i + 1], null)));
        }
        return new Paths64 { path };
    }

    /// <summary>
    /// The part of the clippee that lies inside the clipper. The bounding boxes of both polygons are
    /// written out; disjoint boxes return 0 at once. Otherwise *regions receives one block of
    /// interleaved x, y doubles holding every region in turn, numregions (a vector of int) one
    /// point count per region, and the number of regions is returned.
    /// </summary>
    internal static int ClipPolygonsCore(BCClipper* self, std.DoubleCursor* clipper, int numclipper, double* clippee, int numclippee, std.PointerTarget* numregions, std.ClipRegion** regions, double* bbox_clippeR, double* bbox_clippeE)
    {
        *regions = null;
        VectorClear(numregions);
        double* clipperValues = numclipper > 0 ? *(double**)clipper : null;
        if (clipperValues == null || clippee == null)
        {
            return 0;
        }
        double* boxR = stackalloc double[4];
        double* boxE = stackalloc double[4];
        PolygonBounds(clipperValues, numclipper, boxR);
        PolygonBounds(clippee, numclippee, boxE);
        for (int i = 0; i < 4; i++)
        {
            if (bbox_clippeR != null) bbox_clippeR[i] = boxR[i];
            if (bbox_clippeE != null) bbox_clippeE[i] = boxE[i];
        }
        if (boxR[2] < boxE[0] || boxE[2] < boxR[0] || boxR[3] < boxE[1] || boxE[3] < boxR[1])
        {
            return 0;
        }
        Paths64 result = Clipper.Intersect(ToFixedPaths(self, clippee, numclippee), ToFixedPaths(self, clipperValues, numclipper), FillRule.NonZero);
        int total = 0;
        foreach (Path64 path in result)
        {
            total += path.Count;
        }
        if (result.Count == 0 || total == 0)
        {
            return 0;
        }
        double* block = (double*)@new((ulong)total * 16);
        double* write = block;
        foreach (Path64 path in result)
        {
            int count = path.Count;
            VectorPushBack(numregions, &count, 4);
            foreach (Point64 pt in path)
            {
                *write++ = FromFixedPoint(self, pt.X, null);
                *write++ = FromFixedPoint(self, pt.Y, null);
            }
        }
        *regions = (std.ClipRegion*)block;
        return result.Count;
    }

    internal static void DestroyClipRegion(std.ClipRegion* region)
    {
        if (region != null)
        {
            delete(region);
        }
    }

    /// <summary>
    /// Non-zero when (x, y) lies inside the polygon of n interleaved x, y points (crossing rule).
    /// With flag 1 a point within eps of an edge counts as inside.
    /// </summary>
    internal static int IsPointInPolygon(double x, double y, int n, double* polygon, int flag, double eps)
    {
        bool inside = false;
        for (int i = 0, j = n - 1; i < n; j = i++)
        {
            double xi = polygon[2 * i], yi = polygon[2 * i + 1], xj = polygon[2 * j], yj = polygon[2 * j + 1];
            if (flag == 1 && SquaredDistanceToSegment(xi, yi, xj, yj, x, y) <= eps * eps)
            {
                return 1;
            }
            if ((yi > y) != (yj > y) && x < xi + (y - yi) / (yj - yi) * (xj - xi))
            {
                inside = !inside;
            }
        }
        return inside ? 1 : 0;
    }

    internal static int IsPointInPolygon(double x, double y, int n, std.DoubleCursor* polygon, int flag, double eps)
    {
        return IsPointInPolygon(x, y, n, *(double**)polygon, flag, eps);
    }
}
