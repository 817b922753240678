/*
 * Drives the native polygon routines on small squares, an L shape and a triangle, passing
 * coordinates as flat x,y double arrays. ClipPolygons fills a vector of per-region point counts
 * and a region buffer, writes the bounding boxes of both inputs and returns the region count. The
 * caller must hand the region buffer back to ReleaseRegion. The point and segment tests read each
 * result only as zero or nonzero.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ClippingTests
{
    /// <summary>A std::vector of doubles (first, last, end) over the given values.</summary>
    private static std.DoubleCursor* Vector(params double[] values)
    {
        // The values are copied into unmanaged memory so the native side can hold raw pointers to
        // them.
        double* data = (double*)NativeMemory.Alloc((nuint)(values.Length * 8));
        values.AsSpan().CopyTo(new Span<double>(data, values.Length));
        double** v = (double**)NativeMemory.AllocZeroed(24);
        v[0] = data;
        // Size and capacity end at the same place, so the vector is full with no spare room.
        v[1] = v[2] = data + values.Length;
        return (std.DoubleCursor*)v;
    }

    private static readonly double[] Square02 = { 0, 0, 2, 0, 2, 2, 0, 2 };

    [Fact]
    public void OverlappingSquareLeavesTheSharedUnitSquare()
    {
        std.DoubleCursor* clipper = Vector(1, 1, 3, 1, 3, 3, 1, 3);
        std.DoubleCursor* clippee = Vector(Square02);
        int** counts = stackalloc int*[3] { null, null, null };
        std.ClipRegion* regions;
        double* boxR = stackalloc double[4];
        double* boxE = stackalloc double[4];
        // The counts argument is an empty three-pointer vector that the call fills with one count
        // per region.
        int n = Module1.ClipPolygons(null, clipper, 4, clippee, 4, (std.PointerTarget*)counts, &regions, boxR, boxE);
        Assert.Equal(1, n);
        // Pointer subtraction gives the number of ints in the counts vector, here one region.
        Assert.Equal(1, (int)(counts[1] - counts[0]));
        Assert.Equal(4, counts[0][0]);
        double* pts = (double*)regions;
        double area = 0;
        for (int i = 0; i < 4; i++)
        {
            Assert.InRange(pts[2 * i], 1.0, 2.0);
            Assert.InRange(pts[2 * i + 1], 1.0, 2.0);
            // Shoelace sum: index (2i+3)%8 is the next vertex's y and (2i+2)%8 its x, which wraps
            // the fourth vertex back to the first. For the unit square from 1 to 2 the sum is 2,
            // so the area is 1.
            area += pts[2 * i] * pts[(2 * i + 3) % 8] - pts[(2 * i + 2) % 8] * pts[2 * i + 1];
        }
        Assert.Equal(1.0, Math.Abs(area) / 2, 9);
        // The box layout is min x, min y, max x, max y: the clipper spans 1..3, so indexes 0 and 2
        // hold 1 and 3, and the clippee's y runs 0..2 at indexes 1 and 3.
        Assert.Equal((1.0, 3.0), (boxR[0], boxR[2]));
        Assert.Equal((0.0, 2.0), (boxE[1], boxE[3]));
        Module1.ReleaseRegion(regions);
    }

    [Fact]
    public void DisjointOrEmptyInputsGiveNoRegion()
    {
        std.DoubleCursor* clipper = Vector(5, 5, 6, 5, 6, 6, 5, 6);
        int** counts = stackalloc int*[3] { null, null, null };
        // A non-null sentinel shows that the call resets the output to null when nothing is left.
        std.ClipRegion* regions = (std.ClipRegion*)1;
        fixed (double* clippee = Square02)
        {
            Assert.Equal(0, Module1.ClipPolygons(null, clipper, 4, clippee, 4, (std.PointerTarget*)counts, &regions, null, null));
        }
        Assert.True(regions == null);
        Assert.Equal(0, Module1.ClipPolygons(null, clipper, 4, Vector(), 0, (std.PointerTarget*)counts, &regions, null, null));
        // Overlapping boxes but no shared area: a triangle beside the square's cut-off corner.
        std.DoubleCursor* triangle = Vector(1.9, 2.5, 2.5, 1.9, 2.5, 2.5);
        // Every triangle vertex has x + y of at least 4.4, while the square's farthest corner
        // (2,2) has 4, so their boxes overlap but they share no area.
        Assert.Equal(0, Module1.ClipPolygons(null, triangle, 3, Vector(Square02), 4, (std.PointerTarget*)counts, &regions, null, null));
    }

    [Fact]
    public void PointInsideOutsideAndOnAnEdge()
    {
        // An L shape: the square 0..2 without its upper right quarter.
        fixed (double* l = new double[] { 0, 0, 2, 0, 2, 1, 1, 1, 1, 2, 0, 2 })
        {
            Assert.NotEqual(0, Module1.IsPointInPolygon(0.5, 0.5, 6, l, 0, 1e-9));
            Assert.Equal(0, Module1.IsPointInPolygon(1.5, 1.5, 6, l, 0, 1e-9));
            Assert.Equal(0, Module1.IsPointInPolygon(3, 0.5, 6, l, 0, 1e-9));
            // With the fifth argument 1, a point lying on the edge x = 2 counts as inside.
            Assert.NotEqual(0, Module1.IsPointInPolygon(2, 0.5, 6, l, 1, 1e-9));
            // A point within the 1e-9 tolerance of the notch edge y = 1 still counts as inside,
            // while y = 1.1 falls clearly in the cut-out quarter.
            Assert.NotEqual(0, Module1.IsPointInPolygon(1.5, 1.0 + 1e-10, 6, l, 1, 1e-9));
            Assert.Equal(0, Module1.IsPointInPolygon(1.5, 1.1, 6, l, 1, 1e-9));
            Assert.Equal(1, Module1.IsSegmentVisible(null, 0, 0.5, 2, 0.5, 6, l, 1e-9));
            // This segment runs through the removed quarter, unlike the segment at y = 0.5, which
            // stays within the L.
            Assert.Equal(0, Module1.IsSegmentVisible(null, 1, 1.5, 2, 1.5, 6, l, 1e-9));
        }
        Assert.NotEqual(0, Module1.IsPointInPolygon(1, 1, 4, Vector(Square02), 0, 0));
    }
}
