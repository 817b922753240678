// The program's statistics engine: the CStatistics generator, the basic draws, the gamma and
// beta functions the densities and samplers rest on, and the distribution record.
using System;
using System.Runtime.InteropServices;

/// <summary>The generator state: a zeroed object is a valid generator and the state is its seed.</summary>
[StructLayout(LayoutKind.Sequential)]
internal partial struct CStatistics
{
    internal ulong seed;
}

/// <summary>One variable's distribution: its code, mean, standard deviation and bounds.</summary>
[StructLayout(LayoutKind.Sequential)]
internal partial struct CStatsDistribution
{
    internal int dist;
    internal double mean;
    internal double stdv;
    internal double min;
    internal double max;
}

internal unsafe partial class Module1
{
    // The caches of the correlated gamma pair routines; NaN until first filled.
    internal static double betaParamCache = double.NaN, betaCorrelationCache = double.NaN, betaScale1Cache = double.NaN,
        betaScale2Cache = double.NaN, betaMean1Cache = double.NaN, betaMean2Cache = double.NaN;
    internal static double pairAResult = double.NaN, pairACorrelation = double.NaN, pairAFactorH = double.NaN,
        pairAFactorI = double.NaN, pairAScaleE = double.NaN, pairAScaleD = double.NaN;
    internal static double pairBResult = double.NaN, pairBCorrelation = double.NaN, pairBFactorH = double.NaN,
        pairBFactorI = double.NaN, pairBScaleE = double.NaN, pairBScaleC = double.NaN;

    /// <summary>A uniform draw in (0, 1): SplitMix64 on the generator's state, 53 bits.</summary>
    internal static double RandomUniform(CStatistics* stats)
    {
        double u;
        do
        {
            ulong z = stats->seed += 0x9E3779B97F4A7C15ul;
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ul;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBul;
            u = ((z ^ (z >> 31)) >> 11) * (1.0 / 9007199254740992.0);
        }
        while (u == 0.0);
        return u;
    }

    /// <summary>Box-Muller normal draw.</summary>
    internal static double SampleNormal(CStatistics* stats, double mean, double stdv)
    {
        double r = Math.Sqrt(-2.0 * Math.Log(RandomUniform(stats)));
        return r * Math.Cos(2.0 * Math.PI * RandomUniform(stats)) * stdv + mean;
    }

    /// <summary>loc + scale * a standard gamma of the shape; shapes below 1 are boosted by U^(1/shape).</summary>
    internal static double SampleShiftedGamma(CStatistics* stats, double loc, double shape, double scale)
    {
        double g = shape < 1.0
            ? SampleGamma(stats, shape + 1.0) * Math.Pow(RandomUniform(stats), 1.0 / shape)
            : SampleGamma(stats, shape);
        return g * scale + loc;
    }

    /// <summary>A beta draw on [0, 1] with that mean and stdv, as a ratio of gammas; the mean when no beta has them.</summary>
    internal static double SampleBeta(CStatistics* stats, double mean01, double stdv01)
    {
        double a, b;
        BetaShapeParameters(mean01, stdv01, 0.0, 1.0, &a, &b);
        if (!(a > 0.0 && b > 0.0))
        {
            return mean01;
        }
        double x = SampleShiftedGamma(stats, 0.0, a, 1.0);
        return x / (x + SampleShiftedGamma(stats, 0.0, b, 1.0));
    }

    /// <summary>
    /// An integer draw in [min, max] from the program's Poisson of that mean (PoissonCumulative),
    /// by inversion of its cumulative sum cut to the range.
    /// </summary>
    internal static double SampleTruncatedPoisson(CStatistics* stats, double mean, int min, int max)
    {
        int lo = Math.Max(min, 0);
        if (max < lo || !(mean > 0.0))
        {
            return max < lo ? min : lo;
        }
        double below = PoissonCumulative(stats, mean, lo - 1);
        double u = below + RandomUniform(stats) * (PoissonCumulative(stats, mean, max) - below);
        for (int k = lo; k < max; k++)
        {
            if (u <= PoissonCumulative(stats, mean, k))
            {
                return k;
            }
        }
        return max;
    }

    /// <summary>ln Γ(x) for x &gt; 0 (Lanczos).</summary>
    internal static double LogGamma(CStatistics* stats, double x)
    {
        double y = x, tmp = x + 5.5;
        tmp -= (x + 0.5) * Math.Log(tmp);
        double ser = 1.000000000190015;
        ser += 76.18009172947146 / ++y;
        ser -= 86.50532032941677 / ++y;
        ser += 24.01409824083091 / ++y;
        ser -= 1.231739572450155 / ++y;
        ser += 0.1208650973866179e-2 / ++y;
        ser -= 0.5395239384953e-5 / ++y;
        return -tmp + Math.Log(2.5066282746310005 * ser / x);
    }

    /// <summary>The regularised lower incomplete gamma P(a, x) by its series (best below a + 1).</summary>
    internal static double IncompleteGammaSeries(CStatistics* stats, double a, double x)
    {
        if (x <= 0.0)
        {
            return 0.0;
        }
        double ap = a, del = 1.0 / a, sum = del;
        for (int n = 0; n < 1000 && Math.Abs(del) > Math.Abs(sum) * 1e-15; n++)
        {
            del *= x / ++ap;
            sum += del;
        }
        return sum * Math.Exp(-x + a * Math.Log(x) - LogGamma(stats, a));
    }

    /// <summary>The regularised upper incomplete gamma Q(a, x) by its continued fraction (best above a + 1).</summary>
    internal static double IncompleteGammaFraction(CStatistics* stats, double a, double x)
    {
        const double tiny = 1e-300;
        double b = x + 1.0 - a, c = 1.0 / tiny, d = 1.0 / b, h = d;
        for (int i = 1; i < 1000; i++)
        {
            double an = -i * (i - a);
            b += 2.0;
            d = an * d + b;
            d = Math.Abs(d) < tiny ? tiny : d;
            c = b + an / c;
            c = Math.Abs(c) < tiny ? tiny : c;
            d = 1.0 / d;
            double del = d * c;
            h *= del;
            if (Math.Abs(del - 1.0) < 1e-15)
            {
                break;
            }
        }
        return Math.Exp(-x + a * Math.Log(x) - LogGamma(stats, a)) * h;
    }

    /// <summary>P(a, x): the series below a + 1, the continued fraction above.</summary>
    internal static double IncompleteGamma(CStatistics* stats, double a, double x)
    {
        if (x <= 0.0)
        {
            return 0.0;
        }
        return x < a + 1.0 ? IncompleteGammaSeries(stats, a, x) : 1.0 - IncompleteGammaFraction(stats, a, x);
    }

    /// <summary>The x with P(shape, x) = p for a unit-scale gamma: Newton steps kept inside a bisection bracket.</summary>
    internal static double GammaQuantile(CStatistics* stats, double shape, double p)
    {
        if (p <= 0.0)
        {
            return 0.0;
        }
        if (p >= 1.0)
        {
            return double.PositiveInfinity;
        }
        double lo = 0.0, hi = double.PositiveInfinity, x = Math.Max(shape, 0.01);
        for (int i = 0; i < 200; i++)
        {
            double f = IncompleteGamma(stats, shape, x) - p;
            if (f < 0.0)
            {
                lo = x;
            }
            else
            {
                hi = x;
            }
            double next = x - f / Math.Exp((shape - 1.0) * Math.Log(x) - x - LogGamma(stats, shape));
            if (!(next > lo && next < hi))
            {
                next = double.IsPositiveInfinity(hi) ? x * 2.0 : (lo + hi) * 0.5;
            }
            if (Math.Abs(next - x) <= x * 1e-13)
            {
                return next;
            }
            x = next;
        }
        return x;
    }

    /// <summary>The regularised incomplete beta I_x(a, b) by its continued fraction.</summary>
    internal static double IncompleteBeta(CStatistics* stats, double a, double b, double x)
    {
        if (x <= 0.0)
        {
            return 0.0;
        }
        if (x >= 1.0)
        {
            return 1.0;
        }
        double front = Math.Exp(LogGamma(stats, a + b) - LogGamma(stats, a) - LogGamma(stats, b) + a * Math.Log(x) + b * Math.Log(1.0 - x));
        if (x < (a + 1.0) / (a + b + 2.0))
        {
            return front * BetaFraction(a, b, x) / a;
        }
        return 1.0 - front * BetaFraction(b, a, 1.0 - x) / b;
    }

    private static double BetaFraction(double a, double b, double x)
    {
        const double tiny = 1e-300;
        double qab = a + b, qap = a + 1.0, qam = a - 1.0, c = 1.0, d = 1.0 - qab * x / qap;
        d = 1.0 / (Math.Abs(d) < tiny ? tiny : d);
        double h = d;
        for (int m = 1; m < 1000; m++)
        {
            int m2 = 2 * m;
            for (int step = 0; step < 2; step++)
            {
                double aa = step == 0 ? m * (b - m) * x / ((qam + m2) * (a + m2)) : -(a + m) * (qab + m) * x / ((a + m2) * (qap + m2));
                d = 1.0 + aa * d;
                d = 1.0 / (Math.Abs(d) < tiny ? tiny : d);
                c = 1.0 + aa / c;
                c = Math.Abs(c) < tiny ? tiny : c;
                h *= d * c;
                if (step == 1 && Math.Abs(d * c - 1.0) < 1e-15)
                {
                    return h;
                }
            }
        }
        return h;
    }

    /// <summary>
    /// The shape k of the unit-scale gamma S shared by a correlated gamma pair. The first value is S
    /// plus an independent gamma of shape (shape1 - k); the second is S carried through its CDF to
    /// the quantile of shape2 (of 1 - u for a negative correlation). The pair then correlates by
    /// r(k) = (integral over u of Q_k(u) Q_shape2(u*) du - k shape2) / sqrt(shape1 shape2), and k in
    /// [0, shape1] is found by bisection with r(k) = rho; the end of that range nearest to rho when
    /// rho can't be reached; 0 for rho = 0.
    /// </summary>
    internal static double SharedGammaShape(CStatistics* stats, double shape1, double shape2, double correlation_coeff)
    {
        if (correlation_coeff == 0.0)
        {
            return 0.0;
        }
        // Midpoints in t, with u = t²(3 - 2t): the weight 6t(1 - t) tames the quantiles' ends, and
        // 1 - u at t is u at 1 - t.
        const int n = 200;
        double* u = stackalloc double[n];
        double* weight = stackalloc double[n];
        double* q2 = stackalloc double[n];
        for (int i = 0; i < n; i++)
        {
            double t = (i + 0.5) / n;
            u[i] = t * t * (3.0 - 2.0 * t);
            weight[i] = 6.0 * t * (1.0 - t) / n;
        }
        for (int i = 0; i < n; i++)
        {
            q2[i] = GammaQuantile(stats, shape2, u[correlation_coeff < 0.0 ? n - 1 - i : i]);
        }
        double target = Math.Abs(correlation_coeff), lo = 0.0, hi = shape1;
        for (int step = 0; step < 40; step++)
        {
            double k = step == 0 ? shape1 : (lo + hi) * 0.5, integral = 0.0;
            for (int i = 0; i < n; i++)
            {
                integral += weight[i] * GammaQuantile(stats, k, u[i]) * q2[i];
            }
            double r = Math.Abs(integral - k * shape2) / Math.Sqrt(shape1 * shape2);
            if (step == 0 && r <= target)
            {
                return shape1;
            }
            if (r < target)
            {
                lo = k;
            }
            else
            {
                hi = k;
            }
        }
        return (lo + hi) * 0.5;
    }

    /// <summary>The distribution record's constructor: every field zero.</summary>
    internal static void ConstructDistribution(CStatsDistribution* distribution)
    {
        *distribution = default;
    }

    /// <summary>The distribution record's copy constructor.</summary>
    internal static void CopyConstructDistribution(CStatsDistribution* distribution, CStatsDistribution* other)
    {
        *distribution = *other;
    }
}
