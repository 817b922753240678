/*
 * Checks the cosines of a polygon's interior angles. The first output receives the largest cosine,
 * that of the smallest angle, and the second receives the smallest cosine, that of the largest
 * angle. Worked shapes are a unit square, a right triangle and a trapezoid with an obtuse corner.
 */
using System;
using Xunit;

public unsafe class MeshQualityTests
{
    [Fact]
    public void SquareCornersAreRightAnglesAndARightTriangleSpansZeroToHalfRootTwo()
    {
        double* square = stackalloc double[] { 0, 0, 1, 0, 1, 1, 0, 1 };
        DPoint* p = (DPoint*)square;
        double cosMin, cosMax;
        // All four corners are 90°, so both outputs are 0.
        Module1.ComputeQuadCosineRange(null, p, p + 1, p + 2, p + 3, &cosMin, &cosMax);
        Assert.Equal(0.0, cosMin, 12);
        Assert.Equal(0.0, cosMax, 12);

        double* triangle = stackalloc double[] { 0, 0, 1, 0, 0, 1 };
        DPoint* t = (DPoint*)triangle;
        // Angles of 90°, 45° and 45° give cosines 0 and √0.5, and √0.5 goes to cosMin.
        Module1.ComputeTriangleCosineRange(null, t, t + 1, t + 2, &cosMin, &cosMax);
        // The smallest cosine goes to cos_max_out and the largest to cos_min_out.
        Assert.Equal(0.0, cosMax, 12);
        Assert.Equal(Math.Sqrt(0.5), cosMin, 12);
    }

    [Fact]
    public void AnObtuseCornerGivesANegativeCosine()
    {
        // A trapezoid with corners of 90, 45, 135 and 90 degrees.
        double* quad = stackalloc double[] { 0, 0, 2, 0, 1, 1, 0, 1 };
        DPoint* p = (DPoint*)quad;
        double cosMin, cosMax;
        // The 135° corner gives -√0.5 in cosMax, and the 45° corner gives √0.5 in cosMin.
        Module1.ComputeQuadCosineRange(null, p, p + 1, p + 2, p + 3, &cosMin, &cosMax);
        Assert.Equal(-Math.Sqrt(0.5), cosMax, 12);
        Assert.Equal(Math.Sqrt(0.5), cosMin, 12);
    }
}
