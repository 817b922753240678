/*
 * Samples pairs of correlated values for seven distribution codes, 2 to 8, through
 * SampleCorrelatedPair and SampleBivariateByDistributions. Both take a mean, stdv, min and max per
 * variable, plus a target correlation. Each test gets a statistics object from
 * SamplingTests.NewStats and reuses it across calls. Tests check that the supported code pairs
 * match IsCorrelationSupported and that draws stay within [min, max]. They also check that the
 * sample correlation comes near the target and that impossible parameters return false without
 * touching the outputs.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CorrelatedPairTests
{
    // Parameters per code: mean, stdv, min, max.
    private static readonly double[][] Params =
    {
        null, null,
        new[] { 5.0, 1.0, 0.0, 10.0 },   // 2 normal
        new[] { 0.0, 0.0, 2.0, 6.0 },    // 3 uniform
        new[] { 4.0, 0.0, 0.0, 10.0 },   // 4 triangular
        new[] { 5.0, 1.0, 0.0, 10.0 },   // 5 beta
        new[] { 2.0, 0.0, 0.0, 50.0 },   // 6 exponential
        new[] { 5.0, 1.0, 0.0, 50.0 },   // 7 lognormal
        new[] { 10.0, 2.0, 0.0, 50.0 },  // 8 gamma
    };

    /// <summary>
    /// Passes the parameter rows for d1 and d2 in the order the native call expects.
    /// </summary>
    private static bool Pair(CStatistics* stats, int d1, int d2, double correlation, double* x, double* y)
    {
        double[] p = Params[d1], q = Params[d2];
        return Module1.SampleCorrelatedPair(stats, x, d1, p[0], p[1], p[2], p[3], y, d2, q[0], q[1], q[2], q[3], correlation);
    }

    [Fact]
    public void EverySupportedPairDrawsInItsBounds()
    {
        CStatistics* stats = SamplingTests.NewStats(2024);
        int supported = 0;
        for (int d1 = 2; d1 <= 8; d1++)
        {
            for (int d2 = 2; d2 <= 8; d2++)
            {
                double x = double.NaN, y = double.NaN;
                bool ok = Pair(stats, d1, d2, 0.6, &x, &y);
                // The sampler's success must match IsCorrelationSupported for every pair of codes.
                Assert.Equal(Module1.IsCorrelationSupported(d1, d2), ok);
                if (!ok)
                {
                    // A refused pair leaves both NaN outputs untouched.
                    Assert.True(double.IsNaN(x) && double.IsNaN(y));
                    continue;
                }
                supported++;
                for (int i = 0; i < 20; i++)
                {
                    Assert.True(Pair(stats, d1, d2, 0.6, &x, &y));
                    Assert.InRange(x, Params[d1][2], Params[d1][3]);
                    Assert.InRange(y, Params[d2][2], Params[d2][3]);
                }
            }
        }
        // Of the 49 code pairs, 39 are supported.
        Assert.Equal(39, supported);
        Assert.False(Module1.IsCorrelationSupported(2, 9));
    }

    [Fact]
    public void EverySupportedPairFillsBothVectors()
    {
        CStatistics* stats = SamplingTests.NewStats(11);
        void** v1 = stackalloc void*[3] { null, null, null };
        void** v2 = stackalloc void*[3] { null, null, null };
        for (int d1 = 2; d1 <= 8; d1++)
        {
            for (int d2 = 2; d2 <= 8; d2++)
            {
                double[] p = Params[d1], q = Params[d2];
                // Each call of 30 samples refills the same two vectors, so each count check sees
                // only that call's 30 values.
                bool ok = Module1.SampleBivariateByDistributions(stats, (std.DoubleCursor*)v1, d1, p[0], p[1], p[2], p[3], (std.DoubleCursor*)v2, d2, q[0], q[1], q[2], q[3], 30, 0.5);
                Assert.Equal(Module1.IsCorrelationSupported(d1, d2), ok);
                if (ok)
                {
                    Assert.Equal(30ul, Module1.VectorCount(v1, 8));
                    Assert.Equal(30ul, Module1.VectorCount(v2, 8));
                    for (int i = 0; i < 30; i++)
                    {
                        Assert.InRange(((double*)v1[0])[i], p[2], p[3]);
                        Assert.InRange(((double*)v2[0])[i], q[2], q[3]);
                    }
                }
            }
        }
        Module1.VectorTidy(v1, 8);
        Module1.VectorTidy(v2, 8);
    }

    /// <summary>
    /// Population Pearson correlation: the covariance over the product of the standard deviations,
    /// all taken from running sums divided by n.
    /// </summary>
    private static double Correlation(double* x, double* y, int n)
    {
        double sx = 0, sy = 0, sxx = 0, syy = 0, sxy = 0;
        for (int i = 0; i < n; i++)
        {
            sx += x[i]; sy += y[i]; sxx += x[i] * x[i]; syy += y[i] * y[i]; sxy += x[i] * y[i];
        }
        return (sxy / n - sx / n * sy / n) / Math.Sqrt((sxx / n - sx / n * sx / n) * (syy / n - sy / n * sy / n));
    }

    /// <summary>The sample correlation of 4000 pairs, and the first value's sample mean.</summary>
    private static double SampleCorrelation(CStatistics* stats, int d1, int d2, double correlation, double* mean1 = null)
    {
        // Each array of 4000 doubles takes 32000 bytes of stack.
        double* x = stackalloc double[4000];
        double* y = stackalloc double[4000];
        double sum = 0;
        for (int i = 0; i < 4000; i++)
        {
            Assert.True(Pair(stats, d1, d2, correlation, x + i, y + i));
            sum += x[i];
        }
        if (mean1 != null)
        {
            *mean1 = sum / 4000;
        }
        return Correlation(x, y, 4000);
    }

    [Fact]
    public void CorrelationCarriesIntoTheSamples()
    {
        CStatistics* stats = SamplingTests.NewStats(7);
        void** v1 = stackalloc void*[3] { null, null, null };
        void** v2 = stackalloc void*[3] { null, null, null };
        // A normal with mean 5 and stdv 1, paired with a uniform on 2..6 at correlation 0.9,
        // should give a sample correlation between 0.8 and 0.95.
        Assert.True(Module1.SampleBivariateByDistributions(stats, (std.DoubleCursor*)v1, 2, 5.0, 1.0, 0.0, 10.0, (std.DoubleCursor*)v2, 3, 0.0, 0.0, 2.0, 6.0, 3000, 0.9));
        double r = Correlation((double*)v1[0], (double*)v2[0], 3000);
        Assert.InRange(r, 0.8, 0.95);
        Module1.VectorTidy(v1, 8);
        Module1.VectorTidy(v2, 8);
        // The shared-component gamma routines give the asked correlation, of either sign, and keep the gamma's mean.
        double mean = 0;
        foreach ((int d1, int d2, double rho) in new[] { (6, 6, 0.3), (6, 6, 0.8), (6, 6, -0.5), (8, 6, 0.3), (8, 6, 0.8), (8, 6, -0.8), (8, 8, 0.3), (8, 8, 0.8), (8, 8, -0.8) })
        {
            // Each case must land within 0.05 of rho and keep the first variable's sample mean
            // within 0.2 of its parameter mean, for example 10 for code 8.
            Assert.InRange(SampleCorrelation(stats, d1, d2, rho, &mean), rho - 0.05, rho + 0.05);
            Assert.InRange(mean, Params[d1][0] - 0.2, Params[d1][0] + 0.2);
        }
        Assert.InRange(SampleCorrelation(stats, 4, 5, -0.7), -0.8, -0.55);
        // Zero correlation between two lognormals gives a sample correlation near zero.
        Assert.InRange(SampleCorrelation(stats, 7, 7, 0.0), -0.06, 0.06);
        // A correlation of 1 puts the normal pair on one line.
        double x, y;
        Assert.True(Module1.SampleCorrelatedPair(stats, &x, 2, 5.0, 0.1, 0.0, 10.0, &y, 2, 5.0, 1.5, 0.0, 10.0, 1.0));
        // With correlation 1, y = mean2 + (stdv2 / stdv1)(x − mean1) = 5 + (1.5 / 0.1)(x − 5) = 5
        // + 15(x − 5).
        Assert.Equal(5.0 + 15.0 * (x - 5.0), y, 9);
    }

    [Fact]
    public void ParametersADistributionCannotTakeReturnFalse()
    {
        CStatistics* stats = SamplingTests.NewStats(3);
        double x = double.NaN, y = double.NaN;
        // beta with a stdv too wide for its range, triangular with its mode outside, a correlation past 1,
        // and lognormals whose underlying normals would need a correlation below -1
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 5, 5.0, 6.0, 0.0, 10.0, &y, 3, 0.0, 0.0, 0.0, 1.0, 0.5));
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 4, 9.0, 0.0, 0.0, 10.0, &y, 2, 0.0, 1.0, -5.0, 5.0, 0.5));
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 2, 0.0, 1.0, -5.0, 5.0, &y, 3, 0.0, 0.0, 0.0, 1.0, 1.5));
        // An exponential with mean −1 is refused as well.
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 6, -1.0, 0.0, 0.0, 10.0, &y, 2, 0.0, 1.0, -5.0, 5.0, 0.5));
        // None of the refused calls wrote to the outputs.
        Assert.True(double.IsNaN(x) && double.IsNaN(y));
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 7, 10.0, 10.0, 0.0, 100.0, &y, 2, 0.0, 1.0, -5.0, 5.0, -0.9));
        Assert.False(Module1.SampleCorrelatedPair(stats, &x, 7, 10.0, 5.0, 0.0, 100.0, &y, 7, 10.0, 5.0, 0.0, 100.0, -0.9));
        // a beta with no spread has no shape to draw from
        var noSpread = System.Threading.Tasks.Task.Run(() => { double a, b; return Module1.SampleCorrelatedPair(SamplingTests.NewStats(3), &a, 5, 5.0, 0.0, 0.0, 10.0, &b, 3, 0.0, 0.0, 0.0, 1.0, 0.5); });
        // Running the call on a task lets the 10-second wait bound it, so the test can check that
        // it returns false rather than hangs.
        Assert.True(noSpread.Wait(10000));
        Assert.False(noSpread.Result);
        void** v1 = stackalloc void*[3] { null, null, null };
        void** v2 = stackalloc void*[3] { null, null, null };
        Assert.False(Module1.SampleBivariateByDistributions(stats, (std.DoubleCursor*)v1, 5, 5.0, 6.0, 0.0, 10.0, (std.DoubleCursor*)v2, 2, 0.0, 1.0, -5.0, 5.0, 10, 0.5));
        // A refused bivariate call leaves the output vector empty.
        Assert.Equal(0ul, Module1.VectorCount(v1, 8));
    }
}
