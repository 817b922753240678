// The correlated pair samplers that share one construction: a correlated standard normal pair,
// each value taken through the normal CDF and its own distribution's quantile, both redrawn
// until both lie in their bounds (codes as SampleDistribution: 2 normal, 3 uniform,
// 4 triangular, 5 beta, 6 exponential, 7 lognormal, 8 gamma); and the many-pairs samplers.
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// One correlated pair by the normal-quantile construction; false, with the samples
    /// unwritten, for a correlation beyond [-1, 1] or parameters a distribution cannot take.
    /// </summary>
    internal static bool SampleQuantilePair(CStatistics* a, double* sample1, int dist1, double mean1, double stdv1, double mn1, double mx1, double* sample2, int dist2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
    {
        // Written as a negation so that a NaN correlation, which fails every comparison, is
        // refused too. Both distributions' parameters are checked before anything touches a, so a
        // false return draws nothing from the generator.
        if (!(Math.Abs(correlation_coeff) <= 1.0) || !CanSampleQuantile(dist1, mean1, stdv1, mn1, mx1) || !CanSampleQuantile(dist2, mean2, stdv2, mn2, mx2))
        {
            return false;
        }
        // The second normal is ρ·z plus w times a fresh normal, so its variance is ρ² + w² = 1 and
        // its correlation with z is ρ; ρ = 0.6 gives w = 0.8. At ρ = ±1, w is 0 and the second
        // normal is z or −z.
        double w = Math.Sqrt(1.0 - correlation_coeff * correlation_coeff);
        double x, y;
        // The whole pair is redrawn when either value leaves its bounds, so the result follows the
        // truncated joint draw. The loop has no cap on passes, so bounds that hold little
        // probability take many passes.
        do
        {
            double z = SampleNormal(a, 0.0, 1.0);
            // Each value goes through the normal CDF and then its own quantile, so x follows dist1
            // and y follows dist2, while the dependence between them comes only from the two
            // normals.
            x = NormalToQuantile(a, z, dist1, mean1, stdv1, mn1, mx1);
            y = NormalToQuantile(a, z * correlation_coeff + SampleNormal(a, 0.0, 1.0) * w, dist2, mean2, stdv2, mn2, mx2);
        }
        while (!(x >= mn1 && x <= mx1 && y >= mn2 && y <= mx2));
        *sample1 = x;
        *sample2 = y;
        return true;
    }

    /// <summary>
    /// Says whether NormalToQuantile can use these parameters for the code; any code outside 2 to 8
    /// falls to false at the end. As a result, calls from SampleQuantilePair reach
    /// NormalToQuantile's default case only with code 8.
    /// </summary>
    private static bool CanSampleQuantile(int dist, double mean, double stdv, double mn, double mx)
    {
        double alp, bet;
        switch (dist)
        {
        case 2:
            // Normal: only stdv is checked; mean and bounds may take any value.
            return stdv > 0.0;
        case 3:
            // Uniform: an empty or inverted range is refused; mean and stdv are not read.
            return mx > mn;
        case 4:
            // The triangular mean is (mn + mx + mode) / 3, so the mode is 3·mean − mn − mx, the
            // same value NormalToQuantile derives. On [0, 6] a mean from 2 to 4 puts the mode in
            // range; mean 1 gives −3 and is refused.
            double mode = mean * 3.0 - mn - mx;
            return mx > mn && mode >= mn && mode <= mx;
        case 5:
            // BetaShapeParameters writes both shapes through the pointers from mean, stdv and
            // range, and both must come out positive.
            BetaShapeParameters(mean, stdv, mn, mx, &alp, &bet);
            return mx > mn && stdv > 0.0 && alp > 0.0 && bet > 0.0;
        case 6:
        case 7:
            // Exponential and lognormal check only the mean. The lognormal stdv enters
            // NormalToQuantile only as (stdv/mean)², and stdv 0 there makes every value equal the
            // mean.
            return mean > 0.0;
        case 8:
            // Gamma divides by both the mean and the variance, so both must be positive.
            return mean > 0.0 && stdv > 0.0;
        }
        return false;
    }

    /// <summary>The value of the distribution whose cumulative probability is that of z in the standard normal.</summary>
    private static double NormalToQuantile(CStatistics* a, double z, int dist, double mean, double stdv, double mn, double mx)
    {
        // Φ(z) by the error-function identity: z = 0 gives p = 0.5, and z = 1 gives about 0.8413.
        double p = 0.5 * (1.0 + ErrorFunction(a, z / Math.Sqrt(2.0)));
        switch (dist)
        {
        case 2:
            // Normal: p is taken back through the inverse CDF, so with exact functions this is
            // z·stdv + mean; z = 1, mean 10 and stdv 2 give 12.
            return InverseNormalCdf(a, p) * stdv + mean;
        case 3:
            // Uniform: p scales linearly into the range; p = 0.5 on [2, 6] gives 4.
            return p * (mx - mn) + mn;
        case 4:
            return TriangularQuantile(a, mn, mx, mean * 3.0 - mn - mx, p);
        case 5:
            double alp, bet;
            BetaShapeParameters(mean, stdv, mn, mx, &alp, &bet);
            // The beta quantile on [0, 1] is stretched onto [mn, mx]; 0.3 on [0, 10] gives 3.
            return BetaQuantile(a, alp, bet, p) * (mx - mn) + mn;
        case 6:
            return ExponentialQuantile(a, mean, p);
        case 7:
            // Lognormal from mean and stdv: s² = ln(1 + (stdv/mean)²) and the log-mean is ln(mean)
            // − s²/2, which keeps the given mean. Mean 10 and stdv 5 give s ≈ 0.472 and log-mean ≈
            // 2.191, so with exact functions p = 0.5 gives e^2.191 ≈ 8.94.
            double vv = stdv / mean;
            double s = Math.Sqrt(Math.Log(vv * vv + 1.0));
            return Math.Exp(InverseNormalCdf(a, p) * s + Math.Log(mean) - s * 0.5 * s);
        default:
            // Gamma with shape mean²/variance and scale variance/mean, which matches both moments;
            // mean 4 and stdv 2 give shape 4 and scale 1.
            double variance = stdv * stdv;
            return GammaQuantile(a, mean * mean / variance, p) * (variance / mean);
        }
    }

    /// <summary>
    /// Each wrapper fixes the two codes, and slots a code does not read get 0: mean and stdv for
    /// uniform (3), and stdv for triangular (4) and exponential (6). The bounds are always passed,
    /// since every pair is redrawn until both values lie in them.
    /// </summary>
    internal static bool SampleNormalUniformPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 2, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleUniformPair(CStatistics* a, double* sample1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 3, 0, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    /// <summary>
    /// Code 7 needs a positive mean1; otherwise the call returns false with nothing written.
    /// </summary>
    internal static bool SampleLognormalUniformPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleNormalGammaPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 2, mean1, stdv1, mn1, mx1, sample2, 8, mean2, stdv2, mn2, mx2, correlation_coeff);
    /// <summary>
    /// Gamma as the first value needs both mean1 and stdv1 positive.
    /// </summary>
    internal static bool SampleGammaUniformPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 8, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleLognormalGammaPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 8, mean2, stdv2, mn2, mx2, correlation_coeff);
    /// <summary>
    /// Exponential reads only its mean, so mean2 is passed with 0 in the stdv2 slot.
    /// </summary>
    internal static bool SampleNormalExponentialPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 2, mean1, stdv1, mn1, mx1, sample2, 6, mean2, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleExponentialUniformPair(CStatistics* a, double* sample1, double mean1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleLognormalExponentialPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 6, mean2, 0, mn2, mx2, correlation_coeff);
    /// <summary>
    /// Beta on both sides: the shapes derived from each mean, stdv and range must all be positive,
    /// or neither value is sampled.
    /// </summary>
    internal static bool SampleBetaPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 5, mean2, stdv2, mn2, mx2, correlation_coeff);
    /// <summary>
    /// Triangular on both sides needs each mean to put the derived mode inside its range; on [0, 6]
    /// that means a mean from 2 to 4.
    /// </summary>
    internal static bool SampleTriangularPair(CStatistics* a, double* sample1, double mean1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 4, mean2, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleBetaTriangularPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 4, mean2, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleBetaNormalPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, correlation_coeff);
    internal static bool SampleBetaUniformPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleTriangularNormalPair(CStatistics* a, double* sample1, double mean1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, correlation_coeff);
    internal static bool SampleTriangularUniformPair(CStatistics* a, double* sample1, double mean1, double mn1, double mx1, double* sample2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, correlation_coeff);
    internal static bool SampleBetaLognormalPair(CStatistics* a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
        => SampleQuantilePair(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 7, mean2, stdv2, mn2, mx2, correlation_coeff);

    /// <summary>
    /// Fills the two vectors with num_samples pairs of the two codes from the pair routine
    /// SampleCorrelatedPair uses for them; false as soon as that routine is.
    /// </summary>
    internal static bool SampleCorrelatedPairs(CStatistics* a, std.DoubleCursor* sample1, int dist1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, int dist2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
    {
        // Both vectors are emptied first, so after a false return they hold just the pairs
        // accepted before it. The two vectors always have the same length.
        VectorClear(sample1);
        VectorClear(sample2);
        // A num_samples of 0 or less leaves both vectors empty and returns true.
        for (int i = 0; i < num_samples; i++)
        {
            double x, y;
            if (!SampleCorrelatedPair(a, &x, dist1, mean1, stdv1, mn1, mx1, &y, dist2, mean2, stdv2, mn2, mx2, correlation_coeff))
            {
                // The loop stops at the first refusal rather than skipping that pair, so no later
                // pairs are drawn.
                return false;
            }
            // Each element is 8 bytes, one double; pair i sits at index i in both vectors.
            VectorPushBack(sample1, &x, 8);
            VectorPushBack(sample2, &y, 8);
        }
        return true;
    }

    // The names follow the legend of SampleBivariateByDistributions' comments (Beta 2, Lognormal 3,
    // Normal 4, Frechet 5, Weibull 6, Gumbel 7, Gamma 8); the codes are what they sample.
    internal static bool SampleBetaBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 2, mean1, stdv1, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Codes 2 and 3, with 0 in the second code's mean and stdv slots, which this wrapper has no
    /// parameters for.
    /// </summary>
    internal static bool SampleBetaLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 2, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Code 4 takes mean1 and its bounds only, and 0 fills its stdv slot.
    /// </summary>
    internal static bool SampleNormalBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleFrechetBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleWeibullBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGumbelBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGammaBetaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 8, mean1, stdv1, mn1, mx1, sample2, 2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Code 3 on both sides, with every mean and stdv slot set to 0.
    /// </summary>
    internal static bool SampleLognormalLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 3, 0, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleNormalLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleFrechetLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleWeibullLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGumbelLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGammaLognormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 8, mean1, stdv1, mn1, mx1, sample2, 3, 0, 0, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Code 4 on both sides, each with only a mean and bounds.
    /// </summary>
    internal static bool SampleNormalNormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 4, mean1, 0, mn1, mx1, sample2, 4, mean2, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleFrechetNormalPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 4, mean2, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleFrechetFrechetPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 5, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleFrechetGumbelPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 5, mean1, stdv1, mn1, mx1, sample2, 7, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Code 6 on both sides, each with only a mean and bounds.
    /// </summary>
    internal static bool SampleWeibullWeibullPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 6, mean2, 0, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleWeibullGumbelPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 7, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleWeibullGammaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 6, mean1, 0, mn1, mx1, sample2, 8, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGumbelGumbelPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 7, mean1, stdv1, mn1, mx1, sample2, 7, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    internal static bool SampleGammaGumbelPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 8, mean1, stdv1, mn1, mx1, sample2, 7, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
    /// <summary>
    /// Code 8 on both sides, with the full mean, stdv and bounds for each.
    /// </summary>
    internal static bool SampleGammaGammaPairs(CStatistics* a, std.DoubleCursor* sample1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
        => SampleCorrelatedPairs(a, sample1, 8, mean1, stdv1, mn1, mx1, sample2, 8, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff);
}
