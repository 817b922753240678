/*
 * Checks Module1's random samplers statistically. A zeroed CStatistics record with a fixed seed
 * gives a repeatable stream. Each test draws thousands of values, asserts that every draw stays
 * within its bounds, and compares the sample mean or variance with the distribution's known
 * moments. SampleDistribution picks a sampler by integer code, and the tests show that it returns
 * the mean unchanged for some codes, for a collapsed range, or for a zero spread.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class SamplingTests
{
    internal static CStatistics* NewStats(ulong seed)
    {
        // Zeroing the whole record before the seed is set means any other generator state starts
        // at zero, which is what makes equal seeds give equal sequences.
        CStatistics* stats = (CStatistics*)NativeMemory.AllocZeroed((nuint)sizeof(CStatistics));
        stats->seed = seed;
        return stats;
    }

    // code, mean, stdv, min, max, expected sample mean, tolerance
    [Theory]
    [InlineData(2, 5.0, 1.0, 0.0, 10.0, 5.0, 0.1)]
    [InlineData(3, 0.0, 0.0, 0.0, 10.0, 5.0, 0.2)]
    [InlineData(4, 4.0, 0.0, 0.0, 10.0, 4.0, 0.15)]
    [InlineData(5, 5.0, 1.0, 0.0, 10.0, 5.0, 0.1)]
    [InlineData(6, 2.0, 0.0, 0.0, 100.0, 2.0, 0.15)]
    [InlineData(7, 5.0, 1.0, 0.0, 100.0, 5.0, 0.1)]
    [InlineData(8, 4.0, 2.0, 0.0, 100.0, 4.0, 0.15)]
    [InlineData(8, 1.0, 2.0, 0.0, 1000.0, 1.0, 0.15)]
    [InlineData(10, 3.0, 1.0, 0.0, 50.0, 3.0, 0.15)]
    public void SampleDistributionDrawsInBoundsAroundTheMean(int code, double mean, double stdv, double min, double max, double expected, double tolerance)
    {
        // With a unit spread, the standard error of 4000 draws is 1/sqrt(4000), about 0.016, so a
        // tolerance of 0.1 is about six standard errors.
        CStatistics* stats = NewStats(12345);
        double sum = 0.0;
        for (int i = 0; i < 4000; i++)
        {
            // Code 3 ignores mean and spread and draws over min..max, which is why its row expects
            // 5 from a mean of 0.
            double x = Module1.SampleDistribution(stats, mean, stdv, code, min, max);
            Assert.InRange(x, min, max);
            // Code 10 must return whole numbers.
            if (code == 10)
            {
                Assert.Equal(Math.Floor(x), x);
            }
            sum += x;
        }
        Assert.InRange(sum / 4000, expected - tolerance, expected + tolerance);
    }

    [Fact]
    public void SampleDistributionReturnsTheMeanWhenThereIsNothingToDraw()
    {
        CStatistics* stats = NewStats(1);
        // Codes 1 and 9 return the mean here. So does code 2 with the range collapsed to 4..4, or
        // with a zero spread.
        Assert.Equal(3.0, Module1.SampleDistribution(stats, 3.0, 1.0, 1, 0.0, 10.0));
        Assert.Equal(3.0, Module1.SampleDistribution(stats, 3.0, 1.0, 2, 4.0, 4.0));
        Assert.Equal(3.0, Module1.SampleDistribution(stats, 3.0, 0.0, 2, 0.0, 10.0));
        Assert.Equal(3.0, Module1.SampleDistribution(stats, 3.0, 1.0, 9, 0.0, 10.0));
        // Uniform reads no stdv, so a zero stdv still draws.
        Assert.NotEqual(3.0, Module1.SampleDistribution(stats, 3.0, 0.0, 3, 0.0, 10.0));
        // Parameters no lognormal or beta can take give the mean back.
        Assert.Equal(-2.0, Module1.SampleTruncatedLognormal(stats, -2.0, 1.0, -10.0, 10.0));
        Assert.Equal(0.5, Module1.SampleBeta(stats, 0.5, 0.6));
    }

    [Fact]
    public void TheSamplersMatchTheirDistributions()
    {
        CStatistics* stats = NewStats(777);
        const int n = 20000;
        double uniform = 0, triangular = 0, normal = 0, envelope = 0, exponential = 0, beta = 0, gamma = 0, gammaSq = 0, shifted = 0;
        for (int i = 0; i < n; i++)
        {
            uniform += Module1.SampleUniform(stats, 2.0, 4.0);
            triangular += Module1.SampleTriangular(stats, 5.0, 0.0, 12.0);
            double x = Module1.SampleTruncatedNormal(stats, 0.0, 1.0, 0.0, 10.0);
            Assert.InRange(x, 0.0, 10.0);
            normal += x;
            // The range 1..2 lies entirely in the upper tail of a standard normal, away from its
            // mean.
            double y = Module1.SampleTruncatedNormalEnvelope(stats, 0.0, 1.0, 1.0, 2.0);
            Assert.InRange(y, 1.0, 2.0);
            envelope += y;
            double e = Module1.SampleTruncatedExponential(stats, 1.0, 1.0, 3.0);
            Assert.InRange(e, 1.0, 3.0);
            exponential += e;
            // A mean of 5 sits at the middle of 0..10, so the draws should average near 5.
            double b = Module1.SampleScaledBeta(stats, 5.0, 1.0, 0.0, 10.0);
            Assert.InRange(b, 0.0, 10.0);
            beta += b;
            double g = Module1.SampleGamma(stats, 3.0);
            gamma += g;
            gammaSq += g * g;
            double t = Module1.SampleTruncatedGamma(stats, 10.0, 0.5, 2.0, 10.0, 11.0);
            Assert.InRange(t, 10.0, 11.0);
            shifted += t;
        }
        // The uniform on 2..4 has a standard deviation of 2/sqrt(12), about 0.577. Over 20000
        // draws its standard error is about 0.004, so the band of ±0.02 is about five of them.
        Assert.InRange(uniform / n, 2.98, 3.02);
        Assert.InRange(triangular / n, 4.95, 5.05);
        Assert.InRange(normal / n, 0.78, 0.82);              // half-normal mean sqrt(2/pi)
        Assert.InRange(envelope / n, 1.37, 1.39);            // E[Z | 1 < Z < 2] = 1.383
        Assert.InRange(exponential / n, 1.66, 1.70);         // 1 + (1 - 3e^-2)/(1 - e^-2) = 1.687
        Assert.InRange(beta / n, 4.97, 5.03);
        Assert.InRange(gamma / n, 2.95, 3.05);               // shape 3: mean 3, variance 3
        // The variance is taken as the mean of the squares minus the square of the mean.
        Assert.InRange(gammaSq / n - (gamma / n) * (gamma / n), 2.85, 3.15);
        Assert.InRange(shifted / n, 10.283, 10.299);         // chi-square(1) cut to [0, 1]: 0.291
    }

    [Fact]
    public void ShiftedGammaTakesShapesBelowOne()
    {
        CStatistics* stats = NewStats(99);
        const int n = 40000;
        double sum = 0, sumSq = 0;
        for (int i = 0; i < n; i++)
        {
            // The first argument shifts the support to start at 1, so every draw must be at least
            // 1, and both moments are taken after subtracting that shift.
            double g = Module1.SampleShiftedGamma(stats, 1.0, 0.3, 2.0);
            Assert.True(g >= 1.0);
            sum += g;
            sumSq += (g - 1.0) * (g - 1.0);
        }
        double mean = sum / n - 1.0;
        Assert.InRange(mean, 0.57, 0.63);                     // shape * scale = 0.6
        Assert.InRange(sumSq / n - mean * mean, 1.08, 1.32);  // shape * scale^2 = 1.2
    }

    [Fact]
    public void PoissonDrawStaysInItsRange()
    {
        CStatistics* stats = NewStats(5);
        int[] counts = new int[3];
        for (int i = 0; i < 3000; i++)
        {
            // Each draw in 2..4 maps to index 0..2, so a value outside the range would fail on the
            // array index.
            counts[(int)Module1.SampleTruncatedPoisson(stats, 10.0, 2, 4) - 2]++;
        }
        // Poisson(10) weights 45 : 150 : 375 over 2, 3, 4.
        Assert.InRange(counts[2] / 3000.0, 0.62, 0.70);
        // Draws land on 4 in 375 of 570 cases, about 0.658, and on 2 in 45 of 570, about 0.079.
        Assert.InRange(counts[0] / 3000.0, 0.06, 0.10);
        // A mean of 0 puts all the weight on 0.
        Assert.Equal(0.0, Module1.SampleTruncatedPoisson(stats, 0.0, 0, 5));
    }

    [Fact]
    public void TheSeedFixesTheSequence()
    {
        CStatistics* a = NewStats(42), b = NewStats(42), c = NewStats(43);
        double x = Module1.RandomUniform(a);
        Assert.Equal(x, Module1.RandomUniform(b));
        Assert.NotEqual(x, Module1.RandomUniform(c));
        // A draw lies strictly between 0 and 1.
        Assert.InRange(x, double.Epsilon, 1.0 - 1e-17);
    }
}
