// Build-only shims for names owned by other issues; dropped when the branches are merged.
using System;

internal unsafe partial class Module1
{
    // issue 6: n! as a double.
    internal static double Factorial(CStatistics* statistics, int n)
    {
        double f = 1.0;
        for (int i = 2; i <= n; i++)
        {
            f *= i;
        }
        return f;
    }

    // issue 6: the Bessel function J1 (rational approximation below 8, asymptotic form above).
    internal static double BesselJ1(CStatistics* statistics, double x)
    {
        double ax = Math.Abs(x);
        if (ax < 8.0)
        {
            double y = x * x;
            return x * (72362614232.0 + y * (-7895059235.0 + y * (242396853.1 + y * (-2972611.439 + y * (15704.48260 + y * -30.16036606)))))
                / (144725228442.0 + y * (2300535178.0 + y * (18583304.74 + y * (99447.43394 + y * (376.9991397 + y)))));
        }
        double z = 8.0 / ax, w = z * z, xx = ax - 2.356194491;
        double p = 1.0 + w * (0.183105e-2 + w * (-0.3516396496e-4 + w * (0.2457520174e-5 + w * -0.240337019e-6)));
        double q = 0.04687499995 + w * (-0.2002690873e-3 + w * (0.8449199096e-5 + w * (-0.88228987e-6 + w * 0.105787412e-6)));
        return Math.Sqrt(0.636619772 / ax) * (Math.Cos(xx) * p - z * Math.Sin(xx) * q) * Math.Sign(x);
    }
}
