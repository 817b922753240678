/*
 * Checks the statistical helpers against closed-form values: densities, cumulative probabilities,
 * quantiles, Kolmogorov bound updates, beta shape moments, covariance kernels, bin fitting, dip
 * angle folding and small code maps. Quantile tests feed CDF results back in and expect the
 * original point. Every instance-style call passes null as its first argument.
 */
using System;
using Xunit;

public unsafe class DistributionTests
{
    [Fact]
    public void DensitiesAtKnownPoints()
    {
        // 1 / sqrt(2π) is 0.39894, the peak of the standard normal.
        Assert.Equal(0.3989422804, Module1.NormalDensity(null, 0.0, 0.0, 1.0), 9);
        // lognormal with log-mean 0 and log-sd 0.5 has mean e^0.125 and stdv mean*sqrt(e^0.25 - 1)
        double mean = Math.Exp(0.125);
        // With a log-sd of 0.5, the density at 1 is 1 / (0.5·sqrt(2π)) = 0.79788. The call
        // therefore takes the arithmetic mean and standard deviation rather than the log
        // parameters.
        Assert.Equal(0.7978845608, Module1.LognormalDensity(null, 1.0, mean, mean * Math.Sqrt(Math.Exp(0.25) - 1.0)), 8);
        Assert.Equal(0.25, Module1.UniformDensity(null, 2.0, 6.0));
        // The values fit a triangle on [0, 10] with mode 2 = 3·4 − 0 − 10; the peak density there
        // is 2 / 10 = 0.2.
        Assert.Equal(0.2, Module1.TriangularDensity(null, 2.0, 4.0, 0.0, 10.0), 12);     // the mode (2)
        // On the falling side, 2·(10 − 6) / (10·8) = 0.1.
        Assert.Equal(0.1, Module1.TriangularDensity(null, 6.0, 4.0, 0.0, 10.0), 12);     // falling limb
        // With mean 2 the density at 1 is (1/2)·e^(−1/2).
        Assert.Equal(0.5 * Math.Exp(-0.5), Module1.ExponentialDensity(null, 1.0, 2.0), 12);
        // Beta(2, 2) on [0, 1] has density 6x(1 − x), which is 1.5 at 0.5.
        Assert.Equal(1.5, Module1.BetaDensity(null, 0.5, 2.0, 2.0, 0.0, 1.0), 10);
        Assert.Equal(0.0, Module1.BetaDensity(null, 10.0, 2.0, 2.0, 0.0, 10.0));
        // With location 0, shape 2 and scale 1 the density is x·e^(−x), which is e^(−1) at 1.
        // Moving the location to 1 puts x at the origin, where the density is 0.
        Assert.Equal(Math.Exp(-1.0), Module1.GammaDensity(null, 1.0, 0.0, 2.0, 1.0), 10);
        Assert.Equal(0.0, Module1.GammaDensity(null, 1.0, 1.0, 2.0, 1.0));
    }

    [Fact]
    public void CumulativeProbabilitiesAtKnownPoints()
    {
        // GammaCdf's series (u <= shape + 1) and continued fraction branches
        Assert.Equal(1.0 - 3.0 * Math.Exp(-2.0), Module1.GammaCdf(null, 2.0, 0.0, 2.0, 1.0), 12);
        // Here u = (15 − 5) / 2 = 5 exceeds shape + 1 = 3, which takes the continued fraction; the
        // CDF is 1 − e^(−5)(1 + 5). The previous call has u = 2 and takes the series.
        Assert.Equal(1.0 - 6.0 * Math.Exp(-5.0), Module1.GammaCdf(null, 15.0, 5.0, 2.0, 2.0), 12);
        Assert.Equal(0.0, Module1.GammaCdf(null, 5.0, 5.0, 2.0, 2.0));
        Assert.Equal(0.25, Module1.UniformCdf(null, 3.0, 2.0, 6.0));
        Assert.Equal(1.0, Module1.UniformCdf(null, 7.0, 2.0, 6.0));
        // With mode 2, 1² / (10·2) = 0.05 on the rising side, and 1 − (10 − 6)² / (10·8) on the
        // falling side.
        Assert.Equal(0.05, Module1.TriangularCdf(null, 1.0, 4.0, 0.0, 10.0), 12);
        Assert.Equal(1.0 - 16.0 / 80.0, Module1.TriangularCdf(null, 6.0, 4.0, 0.0, 10.0), 12);
        Assert.Equal(1.0 - Math.Exp(-0.5), Module1.ExponentialCdf(null, 1.0, 2.0), 12);
        // At u = 2.5/10 = 0.25, I(2, 3) = 6u²(1−u)² + 4u³(1−u) + u⁴ = 0.26171875. The next call
        // checks the symmetry I_0.75(3, 2) = 1 − I_0.25(2, 3).
        Assert.Equal(0.26171875, Module1.BetaCdf(null, 2.5, 2.0, 3.0, 0.0, 10.0), 10);
        Assert.Equal(1.0 - 0.26171875, Module1.BetaCdf(null, 7.5, 3.0, 2.0, 0.0, 10.0), 10);
        Assert.Equal(0.8427007929, Module1.ErrorFunction(null, 1.0), 9);
        Assert.Equal(-0.5204998778, Module1.ErrorFunction(null, -0.5), 9);
        // Γ(5) = 24 and Γ(0.5) = sqrt(π).
        Assert.Equal(Math.Log(24.0), Module1.LogGamma(null, 5.0), 10);
        Assert.Equal(0.5 * Math.Log(Math.PI), Module1.LogGamma(null, 0.5), 10);
    }

    [Fact]
    public void QuantilesInvertTheirDistributions()
    {
        // Inverts the beta CDF value above back to 0.25 on [0, 1], to three decimals.
        Assert.Equal(0.25, Module1.BetaQuantile(null, 2.0, 3.0, 0.26171875), 3);
        // Arguments are min, max, mode and p: sqrt(0.05·10·2) = 1, and 10 − sqrt(0.2·10·8) = 6.
        Assert.Equal(1.0, Module1.TriangularQuantile(null, 0.0, 10.0, 2.0, 0.05), 12);
        Assert.Equal(6.0, Module1.TriangularQuantile(null, 0.0, 10.0, 2.0, 0.8), 12);
        // −2·ln(1 − 0.5) = 2·ln 2.
        Assert.Equal(2.0 * Math.Log(2.0), Module1.ExponentialQuantile(null, 2.0, 0.5), 12);
        Assert.Equal(1.959964, Module1.InverseNormalCdf(null, 0.975), 6);
        Assert.Equal(-1.644854, Module1.InverseNormalCdf(null, 0.05), 6);
        Assert.Equal(0.0, Module1.InverseNormalCdf(null, 0.5));
        // The tail form maps an upper-tail probability of 0.025 to about 1.96.
        Assert.Equal(1.96, Module1.InverseNormalTail(null, 0.025), 3);
        Assert.Equal(0.0, Module1.InverseNormalTail(null, 0.5));
        // The shapes cover values below 1, at 1 and above 1, and the points cover the near tail,
        // the body and the far tail.
        foreach (double shape in new[] { 0.3, 1.0, 4.0 })
        {
            foreach (double x in new[] { 0.05, 1.0, 9.0 })
            {
                double p = Module1.GammaCdf(null, x, 0.0, shape, 1.0);
                Assert.Equal(x, Module1.GammaQuantile(null, shape, p), 8);
            }
        }
        Assert.Equal(0.0, Module1.GammaQuantile(null, 2.0, 0.0));
    }

    [Fact]
    public void KolmogorovBoundsKeepTheirMaxima()
    {
        double dp = 0.0, dm = 0.0;
        // First update: (0 + 1)·0.25 − 0.1 = 0.15 and 0.1 − 0·0.25 = 0.1. Second update: 2·0.25 −
        // 0.45 = 0.05 leaves 0.15 in place, while 0.45 − 0.25 = 0.2 raises the minus bound.
        Module1.UpdateKolmogorovBounds(null, &dp, &dm, 0.1, 0, 0.25);
        Assert.Equal(0.15, dp, 12);
        Assert.Equal(0.1, dm, 12);
        Module1.UpdateKolmogorovBounds(null, &dp, &dm, 0.45, 1, 0.25);
        Assert.Equal(0.15, dp, 12);
        Assert.Equal(0.2, dm, 12);
    }

    [Fact]
    public void BetaShapesFollowTheMoments()
    {
        double a, b;
        // m(1 − m)/v − 1 = 0.25/0.01 − 1 = 24, so a = b = 0.5·24 = 12.
        Module1.BetaShapeParameters(0.5, 0.1, 0.0, 1.0, &a, &b);
        Assert.Equal(12.0, a, 10);
        Assert.Equal(12.0, b, 10);
        // 0.09/0.16 − 1 = −0.4375 gives a = −0.04375, and the negative shape is returned as it is.
        Module1.BetaShapeParameters(12.0, 8.0, 10.0, 30.0, &a, &b);   // mean 0.1, stdv 0.4 on [0, 1]
        Assert.True(a < 0.0);
    }

    [Fact]
    public void CovarianceKernelsByType()
    {
        double u = 2.0 / 4.0;
        Assert.Equal(9.0 * 0.5 * u / (Math.Pow(u * u + 1.0, 1.5) * 4.0), Module1.CovarianceByType(null, 0, 3.0, 4.0, 2.0), 12);
        Assert.Equal(9.0 * 0.5 * Math.Exp(-4.0 / 64.0) * (1.0 / 8.0) * 0.5, Module1.CovarianceByType(null, 1, 3.0, 4.0, 2.0), 12);
        Assert.Equal(0.0, Module1.CovarianceByType(null, 3, 3.0, 4.0, 2.0));
        // The series kernel: J1(0.5) times the hypergeometric sums.
        double z = 4.0 / 64.0;
        // z = 4/64 comes from 2² / (2·4)²; the three sums are weighted 1, −2/3 and 0.08.
        double x = H(1, 2, 2, -z) - H(1, 2.5, 2.5, -z) * 2.0 / 3.0 + H(1, 3.5, 3.5, z) * 0.08;
        Assert.Equal(0.2422684577 * (z / 4.0) * x, Module1.MaternKernelSeries(null, 4.0, 2.0), 9);
        // Type 2 is the series kernel scaled by 4.5, which is 3²·0.5.
        Assert.Equal(4.5 * 0.2422684577 * (z / 4.0) * x, Module1.CovarianceByType(null, 2, 3.0, 4.0, 2.0), 9);
    }

    // sum over n < 10 of (a)_n / ((b1)_n (b2)_n n!) z^n
    private static double H(double a, double b1, double b2, double z)
    {
        // Each step multiplies the term by (a + n) / ((b1 + n)(b2 + n)(n + 1))·z, giving the first
        // ten terms of a 1F2 series.
        double sum = 0.0, term = 1.0;
        for (int n = 0; n < 10; n++)
        {
            sum += term;
            term *= (a + n) / ((b1 + n) * (b2 + n) * (n + 1)) * z;
        }
        return sum;
    }

    [Fact]
    public void BinsFitAroundTheFixedPoint()
    {
        double min = 0.0, binsize;
        // With the fixed point at 3, bins of (10 − 3)/3 = 7/3 put two bins below it, so min = 3 −
        // 14/3 and the top edge lands on 10. A fixed point of 12 lies outside the range and leaves
        // the plain 10/5 = 2 bins starting at 0.
        Module1.FitBinsAroundFixedPoint(null, &min, 10.0, &binsize, 5, 3.0);
        Assert.Equal(7.0 / 3.0, binsize, 12);
        Assert.Equal(3.0 - 14.0 / 3.0, min, 12);
        min = 0.0;
        Module1.FitBinsAroundFixedPoint(null, &min, 10.0, &binsize, 5, 12.0);
        Assert.Equal(2.0, binsize);
        Assert.Equal(0.0, min);
    }

    [Fact]
    public void DipAnglesFoldIntoRange()
    {
        double dip = 100.0, dir = 30.0;
        // A dip of 100 folds to 80 and turns the direction by 180 to 210. A dip of −30 becomes 30,
        // and 270 + 180 wraps to 90.
        Module1.NormalizeDipAngles(&dip, &dir);
        Assert.Equal((80.0, 210.0), (dip, dir));
        dip = -30.0; dir = 270.0;
        Module1.NormalizeDipAngles(&dip, &dir);
        Assert.Equal((30.0, 90.0), (dip, dir));
    }

    [Fact]
    public void CodeMappingHelpers()
    {
        // −1 passes through unchanged, and any other index moves up by one or by two.
        Assert.Equal((-1, 4, -1, 5), (Module1.NextIndex(-1), Module1.NextIndex(3), Module1.IndexPlusTwo(-1), Module1.IndexPlusTwo(3)));
        Assert.Equal((2, 7, 2), (Module1.MapIndexToDistType(0), Module1.MapIndexToDistType(1), Module1.MapIndexToDistType(4)));
        Assert.Equal((0, 1, 0), (Module1.MapDistToPairIndex(2), Module1.MapDistToPairIndex(7), Module1.MapDistToPairIndex(5)));
        Assert.Equal((4, 3), (Module1.PreviousDistType(5), Module1.ZeroBasedDist(5)));
        Assert.Equal((true, false), (Module1.IsDiscreteDistribution(5), Module1.IsDiscreteDistribution(3)));
    }
}
