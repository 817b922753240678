/*
 * Checks that ComputeLinePointDistance returns the distance, the nearest point and a code: 1 when
 * the start is nearest, 2 for a foot inside the segment and 3 when the end is nearest. For
 * example, point (1,3) against (0,0)-(4,0) gives foot (1,0), distance 3 and code 2. The calculator
 * pointer may be null.
 */
using Xunit;

public unsafe class LinePointDistanceTests
{
    [Fact]
    public void DistanceToASegmentReportsStartInsideOrEnd()
    {
        byte calculator = 0;
        // The reset writes 1 into the first byte and returns the same pointer.
        CLinePointDistance* c = Module1.ResetLinePointDistance((CLinePointDistance*)&calculator);
        Assert.Equal(1, calculator);
        double d, x, y;
        Assert.Equal(2, Module1.ComputeLinePointDistance(c, 0, 0, 4, 0, 1, 3, &d, &x, &y));
        Assert.Equal(3d, d, 12);
        Assert.Equal(1d, x, 12);
        Assert.Equal(0d, y, 12);
        Assert.Equal(1, Module1.ComputeLinePointDistance(c, 0, 0, 4, 0, -3, 4, &d, &x, &y));
        Assert.Equal(5d, d, 12);
        Assert.Equal(0d, x);
        Assert.Equal(3, Module1.ComputeLinePointDistance(c, 0, 0, 4, 0, 7, 4, &d, &x, &y));
        Assert.Equal(5d, d, 12);
        Assert.Equal(4d, x);
    }

    [Fact]
    public void AZeroLengthSegmentAndThePointLevelWithTheStartGiveCodeOne()
    {
        double d, x, y;
        // A zero-length segment at (2,2) gives code 1 and distance √(3² + 4²) = 5 to (5,6).
        Assert.Equal(1, Module1.ComputeLinePointDistance(null, 2, 2, 2, 2, 5, 6, &d, &x, &y));
        Assert.Equal(5d, d, 12);
        Assert.Equal(2d, y);
        // A foot exactly on the start counts as code 1, and a foot exactly on the end counts as
        // code 3.
        Assert.Equal(1, Module1.ComputeLinePointDistance(null, 0, 0, 4, 0, 0, 2, &d, &x, &y));
        Assert.Equal(2d, d, 12);
        Assert.Equal(3, Module1.ComputeLinePointDistance(null, 0, 0, 4, 0, 4, 2, &d, &x, &y));
    }
}
