/*
 * Tests for point-on-segment, triangle area, tolerance scaling, point equality, point-in-triangle,
 * line intersection and rectangle containment, each checked with hand-worked coordinates on both
 * sides of the boundary.
 */
using Xunit;

public unsafe class GeometricPredicatesTests
{
    [Fact]
    public void PointOnSegmentFindsPointsOnOffAndAtTheEnd()
    {
        double t = -1;
        // (2, 1) is halfway along (0, 0)–(4, 2), so t = 0.5. (2, 1.5) is off the line. (4, 2) is
        // the end, with t = 1. (4.1, 2.05) lies on the line beyond the end and is rejected.
        Assert.Equal(1, Module1.PointOnSegment(2, 1, 0, 0, 4, 2, &t, 0.0));
        Assert.Equal(0.5, t, 12);
        Assert.Equal(0, Module1.PointOnSegment(2, 1.5, 0, 0, 4, 2, null, 0.0));
        Assert.Equal(1, Module1.PointOnSegment(4, 2, 0, 0, 4, 2, &t, 0.0));
        Assert.Equal(1.0, t, 12);
        Assert.Equal(0, Module1.PointOnSegment(4.1, 2.05, 0, 0, 4, 2, null, 0.0));
    }

    [Fact]
    public void PointOnAVerticalSegmentUsesTheYSpan()
    {
        double t = -1;
        // On a vertical segment t comes from y: 3/4 = 0.75. With tolerance 0.1, an x offset of 0.5
        // is off the segment and 0.05 is on it.
        Assert.Equal(1, Module1.PointOnSegment(5, 3, 5, 0, 5, 4, &t, 0.0));
        Assert.Equal(0.75, t, 12);
        Assert.Equal(0, Module1.PointOnSegment(5.5, 3, 5, 0, 5, 4, null, 0.1));
        Assert.Equal(1, Module1.PointOnSegment(5.05, 3, 5, 0, 5, 4, null, 0.1));
    }

    [Fact]
    public void TriangleAreaIgnoresVertexOrder()
    {
        // Half the absolute cross product, 12/2 = 6, gives the same area in either vertex order.
        Assert.Equal(6.0, Module1.TriangleArea(0, 0, 4, 0, 0, 3));
        Assert.Equal(6.0, Module1.TriangleArea(0, 0, 0, 3, 4, 0));
    }

    [Fact]
    public void EpsilonScalesWithTheLargestMagnitude()
    {
        double x1 = -5000, y1 = 2, x2 = 10, y2 = 3;
        // The largest magnitude, 5000, times 1e-9 gives 5e-6. When every magnitude is below 1, the
        // floor of 1e-9 applies.
        Assert.Equal(5e-6, Module1.ComputeEpsilon(&x1, &y1, &x2, &y2), 15);
        double a = 0.1, b = 0.2;
        Assert.Equal(1e-9, Module1.ComputeEpsilon(&a, &b, &a, &b));
    }

    [Fact]
    public void PointsEqualUseTheGivenOrRelativeTolerance()
    {
        double x1 = 1000, y1 = 1000, x2 = 1000.0000005, y2 = 1000;
        // With tolerance −1 the relative epsilon 1000·1e-9 = 1e-6 covers the 5e-7 gap, but an
        // explicit 1e-9 does not. With tolerance 0 even identical points give 0.
        Assert.Equal(1, Module1.PointsEqual2D(&x1, &y1, &x2, &y2, -1.0));
        Assert.Equal(0, Module1.PointsEqual2D(&x1, &y1, &x2, &y2, 1e-9));
        Assert.Equal(0, Module1.PointsEqual2D(&x1, &y1, &x1, &y1, 0.0));
        double z1 = 0, z2 = 0.01;
        // The z gap of 0.01 exceeds the relative epsilon but falls within 0.1.
        Assert.Equal(0, Module1.PointsEqual3D(&x1, &y1, &z1, &x2, &y2, &z2, -1.0));
        Assert.Equal(1, Module1.PointsEqual3D(&x1, &y1, &z1, &x2, &y2, &z2, 0.1));
    }

    [Fact]
    public void PointInTriangleAnswersInsideAndOnEachEdgeFlag()
    {
        // The last argument is the edge flag. (1, 1) is inside and (3, 3) is outside. (2, 0) lies
        // on an edge and counts only with flag 1.
        Assert.True(Module1.PointInTriangle(0, 0, 4, 0, 0, 4, 1, 1, 0));
        Assert.False(Module1.PointInTriangle(0, 0, 4, 0, 0, 4, 3, 3, 1));
        Assert.True(Module1.PointInTriangle(0, 0, 4, 0, 0, 4, 2, 0, 1));
        Assert.False(Module1.PointInTriangle(0, 0, 4, 0, 0, 4, 2, 0, 2));
        Assert.False(Module1.PointInTriangle(0, 0, 4, 0, 0, 4, 2, 0, 0));
    }

    [Fact]
    public void PointInAClockwiseTriangle()
    {
        // Clockwise vertex order gives the same answers, and (2, 2) on the hypotenuse counts with
        // flag 1.
        Assert.True(Module1.PointInTriangle(0, 0, 0, 4, 4, 0, 1, 1, 0));
        Assert.True(Module1.PointInTriangle(0, 0, 0, 4, 4, 0, 2, 2, 1));
        Assert.False(Module1.PointInTriangle(0, 0, 0, 4, 4, 0, -1, 1, 1));
    }

    [Fact]
    public void IntersectLinesSolvesAndRejectsParallelLines()
    {
        double x = 0, y = 0, t = 0;
        // The x axis from (0, 0) and the vertical line through (2, −1) meet at (2, 0), two
        // direction lengths along the first line.
        Assert.Equal(1, Module1.IntersectLines(0, 0, 1, 0, 2, -1, 0, 1, &x, &y, &t, 0.0));
        Assert.Equal((2.0, 0.0, 2.0), (x, y, t));
        x = y = t = 7;
        // Parallel lines return 0 and leave all three outputs at 7.
        Assert.Equal(0, Module1.IntersectLines(0, 0, 1, 1, 2, 0, 2, 2, &x, &y, &t, 0.0));
        Assert.Equal((7.0, 7.0, 7.0), (x, y, t));
    }

    [Fact]
    public void RectContainsPointAtItsCorners()
    {
        int* rect = stackalloc int[4] { 10, 20, 30, 40 };
        // Left and top edges are inside and right and bottom edges are outside, so 29, 39 is in
        // and 30 or 40 is out.
        Assert.Equal(1, Module1.RectContainsPoint((CRect*)rect, new tagPOINT { x = 10, y = 20 }));
        Assert.Equal(1, Module1.RectContainsPoint((CRect*)rect, new tagPOINT { x = 29, y = 39 }));
        Assert.Equal(0, Module1.RectContainsPoint((CRect*)rect, new tagPOINT { x = 30, y = 20 }));
        Assert.Equal(0, Module1.RectContainsPoint((CRect*)rect, new tagPOINT { x = 10, y = 40 }));
        Assert.Equal(0, Module1.RectContainsPoint((CRect*)rect, new tagPOINT { x = 9, y = 25 }));
    }
}
