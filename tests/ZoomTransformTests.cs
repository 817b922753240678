/*
 * Tests the world-to-device view transform by building one view and driving it through the
 * module's zoom, coordinate and rectangle helpers, checking results to a set number of decimal
 * places. View sets the world and device bounds and runs ApplyZoomChange to derive the scales.
 * Pixel and ToDevice pack raw coordinates into the module's pointer-based structs, so each test
 * reads and writes fields by offset.
 */
using Xunit;

public unsafe class ZoomTransformTests
{
    /// <summary>World 0..100 by 0..75 on the stand-in window's 800 by 600 client area: 8 pixels a unit.</summary>
    private static CTransform View()
    {
        CTransform t = new CTransform { worldLeft = 0, worldTop = 75, worldRight = 100, worldBottom = 0, deviceRight = 800, deviceBottom = 600 };
        Module1.ApplyZoomChange(&t);
        return t;
    }

    private static CPoint Pixel(int x, int y)
    {
        CPoint pt = default;
        ((int*)&pt)[0] = x;
        ((int*)&pt)[1] = y;
        return pt;
    }

    private static (double, double) ToDevice(CTransform* t, double x, double y)
    {
        double* pts = stackalloc double[2] { x, y };
        // A 40-byte block carries a pointer to the two doubles at offset 8 and a count of 1 at
        // offset 16. The points are transformed in place.
        byte* array = stackalloc byte[40];
        *(double**)(array + 8) = pts;
        *(long*)(array + 16) = 1;
        Module1.TransformDPointsForward(t, (ArcPoint*)array);
        (double, double) device = (pts[0], pts[1]);
        // The inverse must return the original world point, so each call also checks that the two
        // directions agree.
        Module1.TransformDPointsInverse(t, (ArcPoint*)array);
        Assert.Equal(x, pts[0], 9);
        Assert.Equal(y, pts[1], 9);
        return device;
    }

    [Fact]
    public void WheelNotchInAndOutKeepsThePointUnderTheCursor()
    {
        CTransform t = View();
        // A 120 delta shrinks the span by 0.9. Pixel (200,150) is world (25, 75-150/8 = 56.25), so
        // left becomes 25-200×0.9/8 = 2.5 and right 92.5.
        Module1.ZoomViewAtPoint(&t, null, 0, 120, Pixel(200, 150), null);
        Assert.Equal(90.0, t.worldRight - t.worldLeft, 9);
        Assert.Equal(8 / 0.9, t.xScale, 9);
        (double x, double y) = ToDevice(&t, 25, 56.25);
        Assert.Equal(200.0, x, 6);
        Assert.Equal(150.0, y, 6);
        // The opposite delta undoes the zoom exactly.
        Module1.ZoomViewAtPoint(&t, null, 0, -120, Pixel(200, 150), null);
        Assert.Equal(0.0, t.worldLeft, 9);
        Assert.Equal(100.0, t.worldRight, 9);
        Assert.Equal(75.0, t.worldTop, 9);
    }

    [Fact]
    public void UnusableRoomShrinksTheDeviceArea()
    {
        CTransform t = View();
        int* room = stackalloc int[4] { 100, 0, 0, 0 };
        // A delta of 0 only reapplies the room: a left inset of 100 leaves 700 pixels for 100
        // units, giving 7 per unit.
        Module1.ZoomViewAtPoint(&t, null, 0, 0, Pixel(100, 600), (CRect*)room);
        Assert.Equal(100, t.deviceLeft);
        Assert.Equal(7.0, t.xScale, 9);
        Assert.Equal(0.0, t.worldLeft, 9);
    }

    [Fact]
    public void ZoomRectAtPointScalesTheRectangleAboutTheWorldPoint()
    {
        CTransform t = View();
        DRect rc = default;
        double* r = (double*)&rc;
        r[0] = 0; r[1] = 10; r[2] = 10; r[3] = 0;
        DPoint pt = default;
        ((double*)&pt)[0] = 10;
        // Each edge moves toward (10,0) by 0.9: left 0→1, top 10→9, and the edges on the point
        // stay put.
        Module1.ZoomRectAtPoint(&t, rc, pt, 120);
        Assert.Equal(1.0, t.worldLeft, 9);
        Assert.Equal(10.0, t.worldRight, 9);
        Assert.Equal(9.0, t.worldTop, 9);
        Assert.Equal(0.0, t.worldBottom, 9);
    }

    [Fact]
    public void ZoomIdenticalUsesTheSmallerScaleForBoth()
    {
        CTransform t = View();
        // This gives y 600/150 = 4 and x 8 pixels per unit.
        t.worldTop = 150;
        Module1.SetZoomIdentical(&t, true);
        Assert.True(Module1.IsZoomIdentical());
        Assert.Equal(4.0, t.xScale, 9);
        Assert.Equal(4.0, t.yScale, 9);
        Module1.SetZoomIdentical(&t, false);
        Assert.Equal(8.0, t.xScale, 9);
        Assert.Equal(4.0, t.yScale, 9);
    }

    [Fact]
    public void MillimetresMapThroughTheDeviceResolution()
    {
        CTransform t = View();
        CPoint c;
        DPoint d;
        // 25.4 mm maps to 96 pixels. The double form divides by the 8 pixels per unit to give 12
        // world units.
        Module1.MmToCPoint(&t, &c, null, 25.4, 50.8);
        Assert.Equal(96, ((int*)&c)[0]);
        Assert.Equal(192, ((int*)&c)[1]);
        Module1.MmToDPoint(&t, &d, null, 25.4, 50.8);
        Assert.Equal(12.0, ((double*)&d)[0], 9);
        Assert.Equal(24.0, ((double*)&d)[1], 9);
    }

    [Fact]
    public void RectangleHelpers()
    {
        // Edges that meet at 10 count as intersecting, and at 11 they do not.
        Assert.True(Module1.DoRectsIntersect(null, 10, 0, 0, 10, 20, 10, 10, 20));
        Assert.False(Module1.DoRectsIntersect(null, 10, 0, 0, 10, 20, 11, 11, 20));
        double x0 = 0, y0 = 0, x1 = 10, y1 = 4;
        // The centre (5,2) stays, and the half-sizes 5 and 2 double.
        Module1.ScaleBoundsAroundCenter(null, &x0, &y0, &x1, &y1, 2);
        Assert.Equal((-5.0, -2.0, 15.0, 6.0), (x0, y0, x1, y1));
    }

    [Fact]
    public void InfoPointAnswersOnlyRequest110WithAReadyTransform()
    {
        CTransform t = View();
        CTransform empty = default;
        Assert.True(Module1.GetInfoPoint(null, null, &t, 110));
        Assert.False(Module1.GetInfoPoint(null, null, &t, 111));
        // A default transform or a null pointer fails even for 110.
        Assert.False(Module1.GetInfoPoint(null, null, &empty, 110));
        Assert.False(Module1.GetInfoPoint(null, null, null, 110));
    }
}
