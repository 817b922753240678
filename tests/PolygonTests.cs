/*
 * Exercises Module1's polygon helpers on native vectors built in the test. NewPath packs x,y pairs
 * into a path of 16-byte points, and NewPaths gathers paths into a vector of 24-byte path records.
 * The tests then simplify, offset, measure area and test orientation of these vectors in place.
 * They also check segment overlap ranges, the order of local minima, and that the local-minimum
 * and join vectors keep their elements until cleared.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class PolygonTests
{
    private static std.IntPointAllocator* NewPath(params long[] xy)
    {
        // A zeroed 24-byte block is the empty vector that AssignIntPoint appends each point to;
        // VectorCount later reads it with an element size of 16.
        std.IntPointAllocator* path = (std.IntPointAllocator*)NativeMemory.AllocZeroed(24);
        for (int i = 0; i < xy.Length; i += 2)
        {
            ClipperLib.IntPoint point;
            ((long*)&point)[0] = xy[i];
            ((long*)&point)[1] = xy[i + 1];
            Module1.AssignIntPoint(path, &point);
        }
        return path;
    }

    private static std.IntPointVectorBase2* NewPaths(params std.IntPointAllocator*[] paths)
    {
        std.IntPointVectorBase2* all = (std.IntPointVectorBase2*)NativeMemory.AllocZeroed(24);
        foreach (std.IntPointAllocator* path in paths)
        {
            Module1.AssignPolygon(all, path);
        }
        return all;
    }

    [Fact]
    public void SimplifySplitsASelfIntersectingPolygonInPlace()
    {
        // The edges from (0,0) to (10,10) and from (10,0) to (0,10) cross at (5,5), making a bow
        // tie. Non-zero simplification splits it into two triangles, such as (5,5),(10,10),(10,0),
        // each with area 10*5/2 = 25.
        std.IntPointVectorBase2* polys = NewPaths(NewPath(0, 0, 10, 10, 10, 0, 0, 10));
        Module1.SimplifyPolygons(polys, ClipperLib.PolyFillType.pftNonZero);
        Assert.Equal(2ul, Module1.VectorCount(polys, 24));
        for (ulong i = 0; i < 2; i++)
        {
            std.IntPointAllocator* part = Module1.GetPolygonAt(polys, i);
            Assert.Equal(3ul, Module1.VectorCount(part, 16));
            // The sign of the area follows orientation, so only its magnitude is compared.
            Assert.Equal(25.0, System.Math.Abs(Module1.PolygonArea(part)));
        }
    }

    [Fact]
    public void OffsetGrowsPolygonsInPlace()
    {
        std.IntPointAllocator* square = NewPath(0, 0, 10, 0, 10, 10, 0, 10);
        // This square runs counter-clockwise in standard axes and tests positive; the same square
        // listed in reverse below tests negative.
        Assert.True(Module1.IsPolygonOrientationPositive(square));
        Module1.OffsetPolygon(square, 1.0);
        // A 10x10 square grown by 1 on every side is 12x12 = 144 with square corners; the lower
        // bound of 140 leaves room for corners that are not kept square.
        Assert.InRange(Module1.PolygonArea(square), 140.0, 144.0);
        std.IntPointVectorBase2* polys = NewPaths(NewPath(0, 0, 0, 10, 10, 10, 10, 0));
        Assert.False(Module1.IsPolygonOrientationPositive(Module1.GetPolygonAt(polys, 0)));
        // Shrinking by 2 takes 2 off each end of every side, 10 - 4 = 6, so the area is 6x6 = 36.
        Module1.OffsetPolygons(polys, -2.0);
        Assert.Equal(36.0, System.Math.Abs(Module1.PolygonArea(Module1.GetPolygonAt(polys, 0))), 6);
    }

    [Fact]
    public void SegmentRangesAndLocalMinimaOrder()
    {
        // Ranges that only touch at 5 do not overlap. Endpoints may come in either order: 6,0 is
        // the range 0..6, which overlaps 5..9.
        Assert.False(Module1.SegmentsOverlap(0, 5, 5, 9));
        Assert.True(Module1.SegmentsOverlap(6, 0, 9, 5));
        long left, right;
        // 8,2 is taken as 2..8, and its overlap with 5..10 is 5..8. Ranges touching at a single
        // point (0..2 and 2..4) return false.
        Assert.True(Module1.GetOverlapRange(8, 2, 5, 10, &left, &right));
        Assert.Equal((5L, 8L), (left, right));
        Assert.False(Module1.GetOverlapRange(0, 2, 2, 4, &left, &right));
        // These are two three-long records, and only the first long differs, 5 against 7. The
        // comparison is false for 5 against 7 and true for 7 against 5.
        long* minima = stackalloc long[6] { 5, 0, 0, 7, 0, 0 };
        Assert.True(Module1.CompareLocalMinima(null, (ClipperLib.LocalMinimum*)minima, (ClipperLib.LocalMinimum*)(minima + 3)) == false);
        Assert.True(Module1.CompareLocalMinima(null, (ClipperLib.LocalMinimum*)(minima + 3), (ClipperLib.LocalMinimum*)minima));
    }

    [Fact]
    public void ClipperVectorsKeepTheirElements()
    {
        std.LocalMinimumVector* minima = (std.LocalMinimumVector*)NativeMemory.AllocZeroed(24);
        long* minimum = stackalloc long[3];
        // Each record gets its index as the first long, so the record at position k holds k after
        // all 300 appends.
        for (long y = 0; y < 300; y++)
        {
            minimum[0] = y;
            Module1.AssignLocalMinimum(minima, (ClipperLib.LocalMinimum*)minimum);
        }
        std.Record8Slot124 iterator;
        Module1.CopyIterator(minima, &iterator);
        // After one advance the iterator points at record 1, and record 299 lies 298 records of 24
        // bytes further on.
        Module1.AdvanceLocalMinimum(&iterator);
        Assert.Equal(1L, *(long*)Module1.GetLocalMinimumPointer(&iterator));
        Assert.Equal(299L, *(long*)((byte*)Module1.GetLocalMinimumPointer(&iterator) + 298 * 24));
        Module1.ClearLocalMinima(minima);
        // Clearing leaves the first pointer of the vector null.
        Assert.True(*(void**)minima == null);

        std.JoinVector* joins = (std.JoinVector*)NativeMemory.AllocZeroed(24);
        // The join vector holds pointers; one pointer value goes in and must come back unchanged
        // through GetJoinAt.
        ClipperLib.Join* join = (ClipperLib.Join*)0x40;
        Module1.AssignJoin(joins, &join);
        Assert.True(*Module1.GetJoinAt(joins, 0) == join);
        Module1.ClearJoins(joins);
        Assert.True(*(void**)joins == null);
    }
}
