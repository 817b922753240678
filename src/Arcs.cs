// Arc discretisation into MFC's CArray<DPoint> (ArcPoint: m_pData at 8, m_nSize at 16,
// m_nMaxSize at 24; a DPoint is x and y, 16 bytes), and the geometry helpers it rests on.
using System;

internal unsafe partial class Module1
{
    /// <summary>CArray::Add of one point, doubling the storage when it is full.</summary>
    private static void AddArcPoint(ArcPoint* array, double x, double y)
    {
        byte* a = (byte*)array;
        long size = *(long*)(a + 16);
        if (size >= *(long*)(a + 24))
        {
            long max = Math.Max(4, size * 2);
            double* block = (double*)malloc((ulong)max * 16);
            if (size != 0)
            {
                memcpy(block, *(void**)(a + 8), (ulong)size * 16);
            }
            free(*(void**)(a + 8));
            *(double**)(a + 8) = block;
            *(long*)(a + 24) = max;
        }
        double* p = *(double**)(a + 8) + size * 2;
        p[0] = x;
        p[1] = y;
        *(long*)(a + 16) = size + 1;
    }

    /// <summary>
    /// n points on the circle about (cx, cy) from angle start through the signed sweep, the first
    /// and last put exactly on the given ends.
    /// </summary>
    private static void AddArcPoints(ArcPoint* array, double cx, double cy, double radius, double start, double sweep, int n, DPoint* first, DPoint* last)
    {
        for (int i = 0; i < n; i++)
        {
            double angle = start + sweep * i / (n - 1);
            DPoint* end = i == 0 ? first : (i == n - 1 ? last : null);
            AddArcPoint(array, end != null ? ((double*)end)[0] : cx + radius * Math.Cos(angle), end != null ? ((double*)end)[1] : cy + radius * Math.Sin(angle));
        }
    }

    /// <summary>The arc through the three points m_ArcPts[0..2], from the first to the third; a line when they are collinear.</summary>
    internal static void AddArcPointsThroughThreePoints(DPoint* m_ArcPts, int n, ArcPoint* arArcPoints)
    {
        double* p = (double*)m_ArcPts;
        double bx = p[2] - p[0], by = p[3] - p[1], cx = p[4] - p[0], cy = p[5] - p[1];
        double d = 2.0 * (bx * cy - by * cx);
        if (Math.Abs(d) < 1e-12 * (bx * bx + by * by + cx * cx + cy * cy))
        {
            for (int i = 0; i < n; i++)
            {
                AddArcPoint(arArcPoints, p[0] + cx * i / (n - 1), p[1] + cy * i / (n - 1));
            }
            return;
        }
        double b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
        double ux = (cy * b2 - by * c2) / d, uy = (bx * c2 - cx * b2) / d;
        double a0 = Math.Atan2(-uy, -ux);
        double toMid = Math.Atan2(by - uy, bx - ux) - a0, toEnd = Math.Atan2(cy - uy, cx - ux) - a0;
        NormalizeAngle(1, &toMid);
        NormalizeAngle(1, &toEnd);
        // Counterclockwise when the middle point comes before the end that way, else clockwise.
        double sweep = toMid <= toEnd ? toEnd : toEnd - 2.0 * Math.PI;
        AddArcPoints(arArcPoints, p[0] + ux, p[1] + uy, Math.Sqrt(ux * ux + uy * uy), a0, sweep, n, m_ArcPts, (DPoint*)(p + 4));
    }

    /// <summary>The arc about the centre counterclockwise from start_angle to end_angle (radians).</summary>
    internal static void AddArcPointsByAngles(DPoint* centerpt, double radius, double start_angle, double end_angle, int n, ArcPoint* arArcPoints)
    {
        double sweep = end_angle - start_angle;
        NormalizeAngle(1, &sweep);
        AddArcPoints(arArcPoints, ((double*)centerpt)[0], ((double*)centerpt)[1], radius, start_angle, sweep == 0.0 ? 2.0 * Math.PI : sweep, n, null, null);
    }

    /// <summary>The arc from pt1 to pt2 of bulge tan(sweep / 4): positive counterclockwise, 0 a line.</summary>
    internal static void AddBulgeArcPoints(DPoint* pt1, DPoint* pt2, double bulge, int n, ArcPoint* arArcPoints)
    {
        double* p = (double*)pt1;
        double* q = (double*)pt2;
        double dx = q[0] - p[0], dy = q[1] - p[1];
        if (bulge == 0.0)
        {
            for (int i = 0; i < n; i++)
            {
                AddArcPoint(arArcPoints, p[0] + dx * i / (n - 1), p[1] + dy * i / (n - 1));
            }
            return;
        }
        double sweep = 4.0 * Math.Atan(bulge);
        double h = 0.5 / Math.Tan(sweep * 0.5);
        double cx = (p[0] + q[0]) * 0.5 - dy * h, cy = (p[1] + q[1]) * 0.5 + dx * h;
        AddArcPoints(arArcPoints, cx, cy, Distance2D(cx, cy, p[0], p[1]), Math.Atan2(p[1] - cy, p[0] - cx), sweep, n, pt1, pt2);
    }

    /// <summary>The arc about the centre from startpt to endpt in the given direction; equal ends make a full circle.</summary>
    internal static void AddArcPointsFromCenter(DPoint* startpt, DPoint* endpt, DPoint* centerpt, int n, ArcPoint* arArcPoints, bool is_ccw_direction)
    {
        double* s = (double*)startpt;
        double* e = (double*)endpt;
        double* c = (double*)centerpt;
        double a0 = Math.Atan2(s[1] - c[1], s[0] - c[0]);
        double sweep = Math.Atan2(e[1] - c[1], e[0] - c[0]) - a0;
        NormalizeAngle(1, &sweep);
        if (sweep == 0.0 && is_ccw_direction)
        {
            sweep = 2.0 * Math.PI;
        }
        AddArcPoints(arArcPoints, c[0], c[1], Distance2D(c[0], c[1], s[0], s[1]), a0, is_ccw_direction ? sweep : sweep - 2.0 * Math.PI, n, startpt, endpt);
    }

    /// <summary>The arc about the centre from startpt through the signed angle (radians, positive counterclockwise).</summary>
    internal static void AddArcPointsByAngle(DPoint* startpt, DPoint* centerpt, double angle, int n, ArcPoint* arArcPoints)
    {
        double* s = (double*)startpt;
        double* c = (double*)centerpt;
        AddArcPoints(arArcPoints, c[0], c[1], Distance2D(c[0], c[1], s[0], s[1]), Math.Atan2(s[1] - c[1], s[0] - c[0]), angle, n, startpt, null);
    }

    /// <summary>The length of the polyline through the points, closed back to the first when asked.</summary>
    internal static double PolylineLength(ArcPoint* arArcPoints, bool closed)
    {
        double* p = *(double**)((byte*)arArcPoints + 8);
        long size = *(long*)((byte*)arArcPoints + 16);
        double length = 0.0;
        for (long i = 1; i < size; i++)
        {
            length += Distance2D(p[2 * i - 2], p[2 * i - 1], p[2 * i], p[2 * i + 1]);
        }
        if (closed && size > 1)
        {
            length += Distance2D(p[2 * size - 2], p[2 * size - 1], p[0], p[1]);
        }
        return length;
    }
}
