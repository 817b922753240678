/*
 * Tests for segment intersection, distances, vector products, angle normalisation, turn direction,
 * the arc-to-points approximations and polyline length. Arc results go into a native point array.
 * AssertOnUnitCircle reads the count and the points from that array, checks them, then empties it
 * so the next call starts at zero.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class GeometryTests
{
    [Fact]
    public void CrossingAndParallelSegments()
    {
        // The diagonals cross at (1, 1), while the second pair is parallel and never meets.
        Assert.True(Module1.SegmentsIntersect(0, 0, 2, 2, 0, 2, 2, 0, 1E-09));
        Assert.False(Module1.SegmentsIntersect(0, 0, 2, 2, 0, 1, 2, 3, 1E-09));
        Assert.False(Module1.SegmentsIntersect(0, 0, 2, 2, 3, 0, 2.5, 1, 1E-09));   // lines cross past an end
        double t, s;
        // (0, 0)–(4, 0) and (1, −1)–(1, 3) meet at (1, 0), a quarter of the way along each. When
        // there is no intersection both parameters are set to double.MaxValue.
        Assert.True(Module1.SegmentsIntersectAt(0, 0, 4, 0, 1, -1, 1, 3, &t, &s, 1E-09));
        Assert.Equal((0.25, 0.25), (t, s));
        Assert.False(Module1.SegmentsIntersectAt(0, 0, 2, 2, 0, 1, 2, 3, &t, &s, 1E-09));
        Assert.Equal((double.MaxValue, double.MaxValue), (t, s));
    }

    [Fact]
    public void DistancesToLinesAndSegments()
    {
        // (7, 3) is 3 from the line through (0, 0) with direction (1, 0).
        Assert.Equal(3.0, Module1.DistanceToLine(0, 0, 1, 0, 7, 3), 12);
        double d, x, y;
        // The return codes 1, 2 and 3 mark the nearest point at the start, inside the segment, or
        // at the end: (−3, 4) is 5 from (0, 0), (1, 2) is 2 from (1, 0), and (7, 4) is 5 from (4,
        // 0).
        Assert.Equal(1, Module1.ClosestPointOnSegment(0, 0, 4, 0, -3, 4, &d, &x, &y));
        Assert.Equal((5.0, 0.0, 0.0), (d, x, y));
        Assert.Equal(2, Module1.ClosestPointOnSegment(0, 0, 4, 0, 1, 2, &d, &x, &y));
        Assert.Equal((2.0, 1.0, 0.0), (d, x, y));
        Assert.Equal(3, Module1.ClosestPointOnSegment(0, 0, 4, 0, 7, 4, &d, &x, &y));
        Assert.Equal((5.0, 4.0, 0.0), (d, x, y));
        Assert.Equal(25.0, Module1.SquaredDistanceToSegment(0, 0, 4, 0, -3, 4), 12);
        Assert.Equal(4.0, Module1.SquaredDistanceToSegment(0, 0, 4, 0, 1, 2), 12);
        Assert.Equal(25.0, Module1.SquaredDistanceToSegment(0, 0, 4, 0, 7, 4), 12);
    }

    [Fact]
    public void VectorsAnglesAndTurns()
    {
        double a, b, c;
        Module1.CrossProductVector(1, 0, 0, 0, 1, 0, &a, &b, &c);
        Assert.Equal((0.0, 0.0, 1.0), (a, b, c));
        // 1·4 − 2·3 = −2, 3 + 8 = 11, and 4 + 10 + 18 = 32.
        Assert.Equal(-2.0, Module1.Cross2D(1, 2, 3, 4));
        Assert.Equal((11.0, 32.0), (Module1.Dot2D(1, 2, 3, 4), Module1.Dot3D(1, 2, 3, 4, 5, 6)));
        a = 3; b = 4;
        Module1.Normalize2D(&a, &b);
        Assert.Equal((0.6, 0.8), (a, b));
        a = 0; b = 0; c = 0;
        // The zero vector is left as zeros rather than divided by its zero length.
        Module1.Normalize3D(&a, &b, &c);
        Assert.Equal((0.0, 0.0, 0.0), (a, b, c));
        // This overload turns (1, 0) by π/2 radians about the origin.
        Module1.RotatePoint(1, 0, Math.PI / 2, &a, &b);
        Assert.Equal(0.0, a, 12);
        Assert.Equal(1.0, b, 12);
        a = 725; b = -30; c = -0.5;
        // Mode 0 wraps degrees, taking 725 to 5 and −30 to 330. Mode 1 wraps radians, taking −0.5
        // to 2π − 0.5.
        Module1.NormalizeAngle(0, &a);
        Module1.NormalizeAngle(0, &b);
        Module1.NormalizeAngle(1, &c);
        Assert.Equal((5.0, 330.0), (a, b));
        Assert.Equal(2 * Math.PI - 0.5, c, 12);
        // True only for a counterclockwise turn with y upwards (determinant above the tolerance).
        Assert.True(Module1.IsCounterClockwise(0, 0, 1, 0, 0, 1));
        // A clockwise turn and a collinear triple both give false.
        Assert.False(Module1.IsCounterClockwise(0, 0, 0, 1, 1, 0));
        Assert.False(Module1.IsCounterClockwise(0, 0, 1, 1, 2, 2));
    }

    /// <summary>count points on the unit circle about the origin, from (1, 0) to (0, 1); the array is then emptied.</summary>
    private static void AssertOnUnitCircle(void* array, int count)
    {
        // The point data pointer sits at offset 8 and the count at offset 16; points are stored as
        // x, y pairs of doubles.
        double* p = *(double**)((byte*)array + 8);
        long n = *(long*)((byte*)array + 16);
        Assert.Equal(count, n);
        for (long i = 0; i < n; i++)
        {
            Assert.Equal(1.0, Module1.Distance2D(0, 0, p[2 * i], p[2 * i + 1]), 9);
        }
        Assert.Equal((1.0, 0.0), (Math.Round(p[0], 12), Math.Round(p[1], 12)));
        Assert.Equal((0.0, 1.0), (Math.Round(p[2 * n - 2], 12), Math.Round(p[2 * n - 1], 12)));
        // An end of −1 erases to the end of the array, as the zero count after it shows.
        Module1.EraseRange((ArcPoint*)array, 0, -1);
        Assert.Equal(0L, *(long*)((byte*)array + 16));
    }

    [Fact]
    public void QuarterCirclesCutIntoPoints()
    {
        void* array = NativeMemory.AllocZeroed(40);
        // Start is (1, 0), the middle point (√½, √½), the end (0, 1) and the centre (0, 0). The
        // three-point form reads start and the two points after it.
        double* pts = stackalloc double[] { 1, 0, Math.Sqrt(0.5), Math.Sqrt(0.5), 0, 1, 0, 0 };
        DPoint* start = (DPoint*)pts, end = (DPoint*)(pts + 4), centre = (DPoint*)(pts + 6);
        // The quarter circle is 1.5703 long as 20 points, so spacing 0.1 gives 15 points.
        Module1.ApproximateArcFromCenter(start, end, centre, 0.1, (ArcPoint*)array, true);
        AssertOnUnitCircle(array, 15);
        Module1.ApproximateArcByLength(start, 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 15);
        // A 90-degree arc has bulge tan(90°/4) = tan(π/8).
        Module1.ApproximateBulgeArc(start, end, Math.Tan(Math.PI / 8), 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 15);
        Module1.ApproximateArcByAngles(centre, 1.0, 0.0, Math.PI / 2, 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 15);
        Module1.ApproximateArcByAngle(start, centre, Math.PI / 2, 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 15);
        // Clockwise the same ends take the other three quarters, and the three-point arc turns clockwise
        // when its middle point lies that way; a negative bulge turns clockwise too.
        Module1.ApproximateArcFromCenter(start, end, centre, 0.1, (ArcPoint*)array, false);
        // Three quarters of the circle, 4.712 long at spacing 0.1, gives 47 points.
        AssertOnUnitCircle(array, 47);
        // Moving the middle point to (0, −1) makes the three-point arc pass below the centre,
        // which turns it clockwise.
        pts[2] = 0; pts[3] = -1;
        Module1.ApproximateArcByLength(start, 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 47);
        // A 270-degree arc has bulge tan(3π/8), and the minus sign makes it turn clockwise.
        Module1.ApproximateBulgeArc(start, end, -Math.Tan(3 * Math.PI / 8), 0.1, (ArcPoint*)array);
        AssertOnUnitCircle(array, 47);
        // Equal ends make a full circle either way; clockwise it first turns downwards.
        pts[4] = 1; pts[5] = 0;
        Module1.ApproximateArcFromCenter(start, end, centre, 0.1, (ArcPoint*)array, false);
        // A full turn of 6.283 at spacing 0.1 gives 62 points, and the second point already has a
        // negative y.
        Assert.Equal(62L, *(long*)((byte*)array + 16));
        Assert.True((*(double**)((byte*)array + 8))[3] < 0);
        NativeMemory.Free(array);
    }

    [Fact]
    public void PolylineLengthOpenAndClosed()
    {
        void* array = NativeMemory.AllocZeroed(40);
        double* pts = stackalloc double[] { 0, 0, 2, 2, 0, 0 };
        // bulge 0: a line of three points
        Module1.AddBulgeArcPoints((DPoint*)pts, (DPoint*)(pts + 2), 0.0, 3, (ArcPoint*)array);
        // Three points along a straight line from (0, 0) to (2, 2) span √8. Closing the polyline
        // adds the way back, giving 2√8.
        Assert.Equal(Math.Sqrt(8), Module1.PolylineLength((ArcPoint*)array, false), 12);
        Assert.Equal(2 * Math.Sqrt(8), Module1.PolylineLength((ArcPoint*)array, true), 12);
        Module1.EraseRange((ArcPoint*)array, 0, -1);
        NativeMemory.Free(array);
    }
}
