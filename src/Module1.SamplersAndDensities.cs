/*
 * Draws random numbers for a range of statistical distributions and evaluates matching densities,
 * CDFs and quantiles, with every random step going through the CStatistics pointer by way of
 * RandomUniform or SampleNormal. SampleBivariateByDistributions maps two integer distribution
 * codes to a pair sampler and reports false for any combination it does not handle. The correlated
 * pair samplers do one of two things: mix independent standard normal draws with a weight derived
 * from the target correlation, or link two gamma-type draws through a shared component whose shape
 * comes from SharedGammaShape. The gamma-type samplers keep the last computed shape in static
 * fields shared by all calls. Many samplers reject and redraw until every value lies inside its
 * bounds, with no limit on passes. Alongside sit rational normal quantile approximations, kernel
 * functions combined in CovarianceByType, dip angle folding and histogram bin fitting around a
 * fixed point.
 */
using Slide;
using System;

internal partial class Module1
{

    //'*********************************************compute samples from a correlated 2-d pair of distributions*****************************************************
    internal static unsafe bool SampleBivariateByDistributions(CStatistics*a, std.DoubleCursor* sample1, int dist1, double mean1, double stdv1, double mn1, double mx1, std.DoubleCursor* sample2, int dist2, double mean2, double stdv2, double mn2, double mx2, int num_samples, double correlation_coeff)
    {

        // The outer switch subtracts 2, so dist1 codes 2 through 8 become cases 0 through 6, while
        // dist2 is matched on its raw code. Going by the samplers each branch calls, 2 is beta, 3
        // lognormal, 4 normal, 5 Frechet, 6 Weibull, 7 Gumbel and 8 gamma. A code outside 2..8, or
        // a pair with no branch, reaches the final return false without either cursor being passed
        // to any sampler.
        switch (dist1 - 2)
        {
            // dist1 is beta (code 2); every dist2 code from 2 to 8 has a branch here.
            case 0:
                {
                    //    'Beta
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleBetaBetaPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                // A sampler that returns false breaks out of both switches, and
                                // the dispatcher then returns false; no other sampler is tried.
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleBetaLognormalPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        // Each pair of distributions has a single sampler with a fixed order in
                        // its name. When dist1 comes second in that order, the dist2 arguments
                        // fill the first slot and the dist1 arguments the second, so here sample2
                        // is filled by the first half of the call.
                        case 4:
                            {
                                //        'Normal
                                if ((SampleNormalBetaPairs(a,sample2, mean2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 5:
                            {
                                //        'frechet
                                if ((SampleFrechetBetaPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 6:
                            {
                                //        'weibull
                                if ((SampleWeibullBetaPairs(a,sample2, mean2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleGumbelBetaPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 8:
                            {
                                //        'gamma
                                if ((SampleGammaBetaPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                    }
                    break;
                }

            // dist1 is lognormal (code 3). A lognormal side is passed only its cursor and bounds,
            // never a mean or stdv. Normal and Weibull sides likewise get a mean but no stdv.
            case 1:
                {
                    //    'Lognormal
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleBetaLognormalPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        // Both sides are lognormal, so only the two cursors and their bounds are
                        // passed.
                        case 3:
                            {
                                //        'lognormal
                                if ((SampleLognormalLognormalPairs(a,sample1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 4:
                            {
                                //        'Normal
                                if ((SampleNormalLognormalPairs(a,sample2, mean2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 5:
                            {
                                //        'frechet
                                if ((SampleFrechetLognormalPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 6:
                            {
                                //        'weibull
                                if ((SampleWeibullLognormalPairs(a,sample2, mean2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleGumbelLognormalPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 8:
                            {
                                //        'gamma
                                if ((SampleGammaLognormalPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                    }
                    break;
                }
            //    'Normal
            case 2:
                {
                    // dist1 is normal (code 4). Only dist2 codes 2 through 5 have a branch, so
                    // normal paired with Weibull, Gumbel or gamma returns false.
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleNormalBetaPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleNormalLognormalPairs(a,sample1, mean1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 4:
                            {
                                //        'Normal
                                if ((SampleNormalNormalPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 5:
                            {
                                //        'frechet
                                if ((SampleFrechetNormalPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }
                    }
                    break;
                }

            //    'Frechet
            case 3:
                {
                    // dist1 is Frechet (code 5). dist2 codes 2, 3, 4, 5 and 7 are handled; Weibull
                    // (6) and gamma (8) fall through to false.
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleFrechetBetaPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleFrechetLognormalPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 4:
                            {
                                //        'Normal
                                if ((SampleFrechetNormalPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 5:
                            {
                                //        'frechet
                                if ((SampleFrechetFrechetPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleFrechetGumbelPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }
                    }
                    break;
                }

            //    'Weibull
            case 4:
                {
                    // dist1 is Weibull (code 6). dist2 codes 2, 3, 6, 7 and 8 are handled; normal
                    // (4) and Frechet (5) fall through to false.
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleWeibullBetaPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleWeibullLognormalPairs(a,sample1, mean1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 6:
                            {
                                //        'weibull
                                if ((SampleWeibullWeibullPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleWeibullGumbelPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 8:
                            {
                                //        'gamma
                                if ((SampleWeibullGammaPairs(a,sample1, mean1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }
                    }
                    break;
                }

            //    'Gumbel
            case 5:
                {
                    // dist1 is Gumbel (code 7). Every dist2 code except normal (4) is handled.
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleGumbelBetaPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleGumbelLognormalPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        // Frechet comes first in the shared sampler's order, so the Gumbel
                        // arguments from dist1 go in the second slot here.
                        case 5:
                            {
                                //        'frechet
                                if ((SampleFrechetGumbelPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 6:
                            {
                                //        'weibull
                                if ((SampleWeibullGumbelPairs(a,sample2, mean2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleGumbelGumbelPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 8:
                            {
                                //        'gamma
                                if ((SampleGammaGumbelPairs(a,sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }
                    }
                    break;
                }

            //    'Gamma
            case 6:
                {
                    // dist1 is gamma (code 8). dist2 codes 2, 3, 6, 7 and 8 are handled; normal
                    // (4) and Frechet (5) fall through to false.
                    switch (dist2)
                    {
                        case 2:
                            {
                                //        'beta
                                if ((SampleGammaBetaPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 3:
                            {
                                //        'lognormal
                                if ((SampleGammaLognormalPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 6:
                            {
                                //        'weibull
                                if ((SampleWeibullGammaPairs(a,sample2, mean2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 7:
                            {
                                //        'gumbel
                                if ((SampleGammaGumbelPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }

                        case 8:
                            {
                                //        'gamma
                                if ((SampleGammaGammaPairs(a,sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, num_samples, correlation_coeff)))
                                {
                                    return true;
                                }
                                break;
                            }
                    }
                    break;
                }
        }
        // Reached for any unhandled code pair, or when the chosen sampler reports failure.
        return false;
    }

    //'*********************************************compute a sample from a lognormal and a normal*****************************************************
    internal static unsafe bool SampleLognormalNormalPair(CStatistics*a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
    {

        // Only a positive mean1 can be converted, because the coefficient of variation divides by
        // it and Math.Log(mean1) needs it positive. Otherwise the method returns false and neither
        // output is written.
        if (mean1 > 0)
        {
            // Worked case: mean1 = 10 and stdv1 = 5 give cv 0.5, p2 = 1.25, p1 = sqrt(ln 1.25) ≈
            // 0.4724 and m ≈ ln 10 − 0.1116 ≈ 2.1910. Then exp(y·p1 + m), with y standard normal,
            // has mean 10 and standard deviation 5.
            double g, i, j, p1, p2, vv;
            vv = (stdv1 / mean1); //    coefficient of variation of source
            // p2 is 1 + cv², which is at least 1 for any finite cv, so the test below fails only
            // when cv is NaN.
            p2 = vv * vv + 1;
            // Inside, i = cv / p1 · r turns the wanted correlation r with the normal target into a
            // weight on the underlying normal y. With cv 0.5 the factor is 0.5 / 0.4724 ≈ 1.0585,
            // so r = 0.9 gives i ≈ 0.9526 and j ≈ 0.304. With r = 0.95, i ≈ 1.0056 and the method
            // returns false.
            if (p2 > 0)
            {
                //    first parameter of source from conversion to internal parameters
                g = vv;
                //    second parameter of source from conversion to internal parameters
                p1 = Math.Sqrt(Math.Log(p2));
                //    m of source from conversion to internal parameters
                double m = Math.Log(mean1) - p1 * .5 * p1;
                //    first parameter of target from conversion to internal parameters
                i = g / Math.Sqrt(Math.Log(g * g + 1)) * correlation_coeff;
                // The normal-side weight must not exceed 1 in size, or 1 - i*i is negative and j
                // becomes NaN.
                if (Math.Abs(i) <= 1)
                {
                    //    second parameter of target normal distribution from conversion to internal parameters
                    j = Math.Sqrt(1 - i * i);
                    //    iteration for acceptance/rejection
                    double y;
                    double n;
                    // sample2 = (n·j + y·i)·stdv2 + mean2 mixes the shared y with an independent
                    // n. Because i² + j² = 1 the mixed term is standard normal, so sample2 keeps
                    // mean2 and stdv2 before truncation. Both outputs are written on every pass
                    // and rejected values are overwritten. The loop has no pass limit and repeats
                    // until both lie within their closed bounds.
                    do
                    {
                        //    sample of source normal random process
                        y = SampleNormal(a,0, 1);
                        *sample1 = Math.Exp(y * p1 + m);
                        //    corresponding sample of target normal random process
                        n = SampleNormal(a,0, 1);
                        *sample2 = (n * j + y * i) * stdv2 + mean2;
                    } while ((*sample1 < mn1 || *sample1 > mx1) || (*sample2 < mn2 || *sample2 > mx2));
                    return true;
                }
            }
        }
        // Reached for a non-positive mean1 or for a weight whose size exceeds 1; neither output is
        // written on this path.
        return false;
    }

    //    '*********************************************compute a sample from a 2-d lognormal*****************************************************
    internal static unsafe bool SampleLognormalPair(CStatistics*a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
    {

        // Both means must be positive, mean1 here and mean2 below, for the coefficient of
        // variation and the logarithm of the mean. If either is not, the method returns false with
        // neither output written.
        if (mean1 > 0)
        {
            double k, l, i, j, h, p1, p2, n, y, m;
            double m1;
            double m2;
            //    coefficient of variation of source
            m = (stdv1 / mean1);
            p2 = m * m + 1;
            if (p2 > 0)
            {
                if (mean2 > 0)
                {
                    j = (stdv2 / mean2);
                    h = j * j + 1;
                    if (h > 0)
                    {
                        // i and k are copies of the two coefficients of variation and feed the
                        // correlation formula below.
                        i = m;
                        // The underlying normals get correlation n = ln(1 + cv1·r·cv2) / sqrt(ln(1
                        // + cv2²)·ln(1 + cv1²)). With both cv = 0.5 and r = 0.8 that is ln 1.2 /
                        // ln 1.25 ≈ 0.8171, so y = sqrt(1 − n²) ≈ 0.5765. When 1 + cv1·r·cv2 ≤ 0,
                        // as for cv1 = cv2 = 2 and r = −0.5, the logarithm is NaN or −∞, the size
                        // test fails and false is returned.
                        k = j;
                        //    second parameter of source from conversion to internal parameters
                        p1 = Math.Sqrt(Math.Log(p2));
                        //    corresponding m of normal source from conversion to internal parameters
                        m1 = Math.Log(mean1) - p1 * .5 * p1;
                        //    second parameter of target normal from conversion to internal parameters
                        l = Math.Sqrt(Math.Log(h));
                        //    corresponding m of normal target from conversion to internal parameters
                        m2 = Math.Log(mean2) - l * .5 * l;
                        //    correlation of the underlying normals
                        n = Math.Log(i * correlation_coeff * k + 1) / Math.Sqrt(Math.Log(k * k + 1) * Math.Log(i * i + 1));
                        // The correlation of the underlying normals must be at most 1 in size so
                        // that sqrt(1 - n*n) stays real.
                        if (Math.Abs(n) <= 1)
                        {
                            //    second parameter of target lognormal from conversion to internal parameters
                            y = Math.Sqrt(1 - n * n);
                            //    iteration of acceptance/rejection
                            double n7;
                            double n5;
                            // sample2 = exp((n5·y + n7·n)·l + m2) reuses the same n7 that built
                            // sample1, and that shared draw carries the correlation. Both outputs
                            // are written every pass, and the loop repeats with no pass limit
                            // until both lie within their bounds.
                            do
                            {
                                //    sample of source normal log random process
                                n7 = SampleNormal(a,0, 1);
                                *sample1 = Math.Exp(n7 * p1 + m1);
                                //    corresponding sample of target normal log random process
                                n5 = SampleNormal(a,0, 1);
                                (*sample2) = Math.Exp((n5 * y + n7 * n) * l + m2);
                            }

                            while ((*sample1 < mn1 || *sample1 > mx1) || (*sample2 < mn2 || *sample2 > mx2));
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    //'*********************************************compute a sample from a 2-d normal*****************************************************
    internal static unsafe bool SampleNormalPair(CStatistics*a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
    {

        double v2, x, z;
        double vv1 = stdv1 * stdv1;
        v2 = stdv2 * stdv2;
        double yymid;
        // yy1 is the covariance |stdv1·stdv2|·r; for example stdv1 = 2, stdv2 = 3 and r = 0.5 give
        // 3.
        double yy1 = Math.Sqrt(v2 * vv1) * correlation_coeff;
        // Needs stdv1 nonzero because yymid divides by it. The residual variance v2 - yymid² is
        // taken as v2 * (1 - r²), which is exactly 0 at a correlation of ±1 and never rounds below
        // it; with a correlation above 1 w2 can still be NaN.
        if (vv1 > 0 && v2 >= 0 && yy1 <= (v2 + vv1) * .5)
        {
            // yymid = covariance / stdv1 = r·stdv2 is the slope from the shared standard score s
            // to z; in the example it is 3 / 2 = 1.5.
            yymid = yy1 / stdv1;
            // In the example w2 = 3·sqrt(0.75) ≈ 2.598, so z has variance 1.5² + 2.598² = 9 =
            // stdv2², and its covariance with x is 2·1.5 = 3.
            double w2 = Math.Sqrt(v2 * (1 - correlation_coeff * correlation_coeff));
            // Unlike the lognormal pair samplers, this one writes the outputs only after a pair is
            // accepted, so the pointed-to values stay untouched until success. The loop has no
            // pass limit.
            do
            {
                double s;
                s = SampleNormal(a,0, 1);
                x = s * stdv1 + mean1;
                z = SampleNormal(a,0, 1) * w2 + (s * yymid + mean2);
            } while ((x < mn1 || x > mx1) || (z < mn2 || z > mx2));
            *sample1 = x;
            *sample2 = z;
            return true;
        }
        // Returned when stdv1 is zero, when the covariance exceeds half the summed variances, or
        // when an input is NaN; neither output is written.
        return false;
    }

    /// <summary>
    /// Scales the RandomUniform draw linearly onto the range: a draw of 0.25 with min 2 and max 6
    /// gives 3.
    /// </summary>
    internal static unsafe double SampleUniform(CStatistics*a, double min, double max) //Generate a psuedorandom number from a min to max rectangular distribution
    {
        double a1 = RandomUniform(a);
        return a1 * (max - min) + min;
    }
    /// <summary>
    /// Inverts the triangular CDF, taking the mode as 3·mean − min − max. mm lies in [0, 1] only
    /// when mean is between (2·min + max) / 3 and (min + 2·max) / 3, and max must exceed min.
    /// Example: min 0, max 10 and mean 5 give mode 5 and mm 0.5. A uniform draw b = 0.125 falls on
    /// the rising side, c = sqrt(0.125·0.5) = 0.25, and the result is 2.5.
    /// </summary>
    internal static unsafe double SampleTriangular(CStatistics *a, double mean, double min, double max) //Generate a psuedorandom number from a specified triangular distribution
    {
        double b, c, x, mm, mn, mx;
        mn = min;
        mx = max;
        x = max - mn;
        //    relative position of the mode in the range
        mm = (mean * 3.0 - mn - mx - min) / x;
        // Generate a psuedorandom number from a 0 to 1 rectangular distribution   
        b = RandomUniform(a);
        //    th triangular transform!
        if (b <= mm)
        {
            c = Math.Sqrt(b * mm);
        }
        else
        {
            // Falling side: with mm 0.5, b = 0.875 gives c = 1 − sqrt(0.125·0.5) = 0.75 and a
            // result of 7.5, the mirror of the rising case.
            c = 1.0 - Math.Sqrt((1.0 - b) * (1.0 - mm));
        }
        return c * x + mn;
    }
    /// <summary>
    /// Draws from SampleNormal and keeps only a value in [min, max]. The loop has no pass limit, so
    /// min must not exceed max, and a narrow range far in a tail takes many passes.
    /// SampleTruncatedNormalEnvelope targets the same kind of range by proposing only values inside
    /// it.
    /// </summary>
    internal static unsafe double SampleTruncatedNormal(CStatistics* a, double mean, double stdv, double min, double max) //Generate a psuedorandom number from a specified normal distribution
    {
        double sample;
        while (true)
        {
            sample = SampleNormal(a, mean, stdv);
            if (sample <= max)
            {
                if (sample >= min)
                {
                    break;
                }
            }
        }
        // throw out samples beyond the mx and mn
        return sample;
    }
    /// <summary>
    /// Converts mean and stdv to log-scale parameters y = sqrt(ln(1 + cv²)) and m = ln(mean) −
    /// y²/2, then exponentiates SampleNormal(m, y) draws until one lies in [min, max]. For mean 100
    /// and stdv 20: cv 0.2, y ≈ 0.1980, m ≈ 4.5856. A non-positive mean skips sampling and is
    /// returned as is, without being checked against min and max.
    /// </summary>
    internal static unsafe double SampleTruncatedLognormal(CStatistics *a, double mean, double stdv, double min, double max)//Generate a psuedorandom number from a specified log normal distribution
    {
        double s, y, m, vv, m2;
        if (mean > 0)
        {
            vv = stdv / mean;
            m2 = vv * vv + 1;
            // m2 is 1 + cv², at least 1 for finite cv, so the else branch is reached only when cv
            // is NaN.
            if (m2 > 0)
            {
                // convert to lognormal parameters
                //    standard deviation from cv
                y = Math.Sqrt(Math.Log(m2));
                m = Math.Log(mean) - y * 0.5 * y;
                // Rejection loop with no pass limit. Since exp is always positive, the range [min,
                // max] must contain positive values, and min must not exceed max.
                do
                {
                    // Generate a psuedorandom number from a normal distribution   
                    s = SampleNormal(a, m, y);
                    // compute exponential of sample
                    s = Math.Exp(s);
                    // throw out samples beyond the mx and mn
                }
                while(!(s >= min && s <= max));
                return s;
            }
            else
            {
                //    well now, we can't throw a lognormal with these parms so return the mean, all zeros
                return mean;
            }
        }
        else
        {
            return mean;
        }
    }
    /// <summary>
    /// Draws a standard gamma variate with shape alp by acceptance and rejection. Each pass takes
    /// two uniforms r and n and proposes the log-logistic value k = alp·exp(ag·ln(r / (1 − r))). It
    /// accepts k by a quick linear test or, failing that, by an exact logarithmic test. ag = 1 /
    /// sqrt(2·alp − 1) is finite only for alp above 0.5.
    /// </summary>
    internal static unsafe double SampleGamma(CStatistics *a, double alp)
    {
        //    best algorithm for gamma possibly- we are talking about standard gamma here
        double r;
        double e, n, u, k, ag, g;
        ag = 1.0 / Math.Sqrt(alp * 2.0 - 1.0);
        double p;
        double l;
        double q;
        double d;
        // Constants fixed for the call are l = alp − ln 4, q = alp + 1/ag and o = 1 + ln 4.5. For
        // alp = 3 they are ag ≈ 0.4472, l ≈ 1.6137, q ≈ 5.2361 and o ≈ 2.5041.
        l = alp - Math.Log(4.0);
        q = 1.0 / ag + alp;
        double o;
        o = Math.Log(4.5) + 1.0;
        while (true)
        {
            //    Generate a psuedorandom number from a 0 to 1 rectangular distribution  
            r = RandomUniform(a);
            //    Generate a psuedorandom number from a 0 to 1 rectangular distribution  
            n = RandomUniform(a);
            // Draws with r, 1 − r or g = r²·n below 0.00001 are discarded and redrawn, which keeps
            // the arguments of ln(r / u) and ln(p) away from zero.
            if (r >= 0.00001)
            {
                u = 1 - r;
                if (u >= 0.00001)
                {
                    g = r * r * n;
                    if (g >= 0.00001)
                    {
                        e = Math.Log(r / u) * ag;
                        // compute preliminary gamma
                        k = Math.Exp(e) * alp;
                        // criteria for accepting/rejecting this draw
                        p = g;
                        d = e * q + l - k;
                        // The quick test d + o − 4.5·p ≥ 0 avoids a logarithm. With alp 3 and r =
                        // n = 0.5: e = 0, k = 3, p = 0.125 and d ≈ −1.3863. Then −1.3863 + 2.5041
                        // − 0.5625 ≈ 0.555 ≥ 0, so 3 is returned.
                        if (d + o - p * 4.5 >= 0.0)
                        {
                            return k;
                        }
                        // Exact test d ≥ ln p; a draw that fails both tests loops back for two
                        // fresh uniforms.
                        if (d >= Math.Log(p))
                        {
                            return k;
                        }
                    }
                }
            }
            // try it again
        }
    }
    /// <summary>
    /// Maps mean and stdv onto the unit interval by e = max − min, draws from SampleBeta with those
    /// values, and maps the draw back. For min 10, max 20, mean 14 and stdv 2, SampleBeta gets 0.4
    /// and 0.2, and a draw of 0.35 becomes 13.5. max must differ from min.
    /// </summary>
    internal static unsafe double SampleScaledBeta(CStatistics* a, double mean, double stdv, double min, double max) //Generate a psuedorandom number from a specified beta distribution
    {
        double e = max - min;
        return SampleBeta(a, (mean - min) / e, stdv / e) * e + min;
    }
    /// <summary>
    /// Inverse CDF of the triangular distribution with lower end a1, upper end b and mode c; unlike
    /// SampleTriangular it takes the mode directly. d / y is the CDF at the mode and splits the
    /// rising branch from the falling one. With a1 0, b 10 and c 5, p = 0.125 gives
    /// sqrt(10·5·0.125) = 2.5, and p = 0.875 gives 10 − sqrt(5·10·0.125) = 7.5.
    /// </summary>
    internal static unsafe double TriangularQuantile(CStatistics *a, double a1, double b, double c, double p) //inverse cdf of a triangular distribution
    {
        double d, y;
        d = c - a1;
        y = b - a1;
        //    this is very much like the continuous!
        if (p < d / y)
        {
            return Math.Sqrt((y) * d * p) + a1;
        }
        else
        {
            return b - Math.Sqrt((b - c) * (y) * (1 - p));
        }
    }
    /// <summary>
    /// Finds x in (0, 1) with IncompleteBeta(alp, bet, x) = p by Newton steps, using BetaDensity on
    /// [0, 1] as the derivative. The start is the mode (alp − 1) / (alp + bet − 2) when both shapes
    /// exceed 1, and 0.5 otherwise.
    /// </summary>
    internal static unsafe double BetaQuantile(CStatistics *a, double alp, double bet, double p) // find the value with cumulative probability p for a beta distribution
    {
        double t, mean;
        int i;
        i = 0;
        if (alp > 1 && bet > 1)
        {
            mean = (alp - 1) / (alp + bet - 2);
        }
        else
        {
            mean = 0.5;
        }
        if (Math.Abs(mean - 1E+30) > Math.Abs(mean) * .001)
        {
            // At most 50 steps are taken, stopping once the change is within 0.1% of the estimate.
            // If that never happens, the estimate after the 50th step is returned as is. With
            // IncompleteBeta as the regularized CDF, alp = bet = 2 and p = 0.5 start at 0.5, take
            // a zero step and return 0.5.
            while (i < 50)
            {
                double meauu = mean;
                if (mean <= 0)
                {
                    t = 0;
                }
                else if (mean > 1)
                {
                    t = 1;
                }
                else
                {
                    t = IncompleteBeta(a, alp, bet, mean - 0);
                }
                // Newton update x ← x + (p − F(x)) / f(x). Clamping to 0.001 or 0.999 keeps the
                // next BetaDensity call strictly inside the interval, where it does not return its
                // endpoint 0.
                mean = (p - t) / BetaDensity(a, mean, alp, bet, 0, 1) + mean;
                if (mean <= 0)
                {
                    mean = .001;
                }
                else if (mean >= 1)
                {
                    mean = .999;
                }
                i = i + 1;
                if (Math.Abs(mean - meauu) <= Math.Abs(mean) * .001)
                {
                    break;
                }
            }
        }
        return mean;
    }
    /// <summary>
    /// Inverse CDF of the exponential with mean mu: mu = 2 and p = 0.5 give 2·ln 2 ≈ 1.386, and p =
    /// 1 gives infinity.
    /// </summary>
    internal static unsafe double ExponentialQuantile(CStatistics *a, double mu, double p)// compute exponential inverse cdf
    {
        return -(Math.Log(1 - p) * mu);
    }
    /// <summary>
    /// Rational approximation in R = sqrt(−2·ln H) of the standard normal upper-tail quantile. For
    /// a tail probability H in (0, 0.5] it returns the positive z with that much probability above
    /// it. H = 0.025 gives R ≈ 2.7162 and a result of about 1.960.
    /// </summary>
    internal static unsafe double InverseNormalTail(CStatistics *a, double H)
    {
        double R = Math.Sqrt(Math.Log(H) * -2.0);
        //    compute the inverse normal normal
        double hold_x = R - ((R * 0.010328) * R + ((R * 0.802853) + 2.515517)) / (R * 0.189269 * R + ((R * 1.432788) + 1.0) + R * 0.001308 * R * R);
        // Results within 0.00001 of zero, which arise near H = 0.5, are snapped to exactly 0.
        if (Math.Abs(hold_x) < .00001)
        {
            hold_x = 0.0;
        }
        return hold_x;
    }
    /// <summary>
    /// Standard normal quantile by a second rational approximation. It works on the lower tail Q =
    /// min(P, 1 − P) with Y = sqrt(−2·ln Q), then negates for P &lt; 0.5. So P = 0.975 gives about
    /// +1.96 and P = 0.025 about −1.96. P must lie strictly between 0 and 1 for Y to be finite.
    /// </summary>
    internal static unsafe double InverseNormalCdf(CStatistics *a, double P)
    {
        double R, Y, Q;
        // P = 0.5 returns exactly 0 before any logarithm is taken.
        if (P == 0.5)
        {
            return 0.0;
        }
        Q = P;
        if (P > 0.5)
        {
            Q = 1.0 - P;
        }
        Y = Math.Sqrt(Math.Log(1.0 / (Q * Q)));
        R = Y - (((((Y * 4.53642210148e-05) + 0.0204231210245) * Y + 0.342242088547) * Y + 1.0) * Y + 0.322232431088) / ((((Y * 0.0038560700634 + 0.10353775285) * Y + 0.531103462366) * Y + 0.588581570495) * Y + 0.099348462606);
        if (P < 0.5)
        {
            R = -R;
        }
        return R;
    }


    /// <summary>
    /// Beta density with shapes a and b stretched over [min, max], computed in logarithms and then
    /// exponentiated. The log form is ln Γ(a+b) − ln Γ(a) − ln Γ(b) + (a−1)·ln(x−min) +
    /// (b−1)·ln(max−x) − (a+b−1)·ln(max−min), reading LogGamma as ln Γ. An x on or beyond either
    /// end returns 0, even for shapes below 1, which keeps both logarithms finite. Example: a = b =
    /// 2 on [0, 1] at x = 0.5 gives 6·0.5·0.5 = 1.5.
    /// </summary>
    internal static unsafe double BetaDensity(CStatistics* c, double x, double a, double b, double min, double max)
    {
        double n313;
        double beta;
        double fares1;
        double fares2;
        // should not be negative or greater than maximum
        if (x <= min)
        {
            return 0.0;
        }
        else {
            if (x >= max)
            {
                return 0.0;
            }
            else
            {
                n313 = a + b;
                beta = LogGamma(c, n313) + (Math.Log(x - min) * (a - 1.0) + Math.Log(max - x) * (b - 1.0)) - Math.Log(max - min) * (n313 - 1.0);
                fares1 = beta - LogGamma(c, a);
                fares2 = Math.Exp(fares1 - LogGamma(c, b));
                return fares2;
            }
        }
    }


    /// <summary>
    /// Normal density exp(−(x−mean)² / (2·stdv²)) / sqrt(2π·stdv²), where 6.2831… is 2π. At x =
    /// mean with stdv 1 it is about 0.3989; stdv must be nonzero.
    /// </summary>
    internal static unsafe double NormalDensity(CStatistics *a, double x, double mean, double stdv)//    for normal pdf
    {
        double z2;
        double var1 = stdv * stdv;
        double var0;
        var0 = x - mean;
        z2 = Math.Exp(var0 * -0.5 * var0 / var1) / Math.Sqrt(var1 * 6.283185307179586);
        return z2;
    }

    /// <summary>
    /// Lognormal density for a distribution given by its own mean and stdv. hold_x2 = ln(1 + cv²)
    /// is the log-scale variance and p2 = ln(mean) − hold_x2/2 the log-scale mean. The value is
    /// exp(−(ln x − p2)² / (2·hold_x2)) / (sqrt(hold_x2)·sqrt(2π)·x). x must be positive and stdv
    /// nonzero. A non-positive mean returns mean itself instead of a density, the same fallback
    /// SampleTruncatedLognormal uses.
    /// </summary>
    internal static unsafe double LognormalDensity(CStatistics *a, double x, double mean, double stdv)//    for lognormal pdf
    {
        if (mean > 0)
        {
            double hold_x, hold_x2, z2, p1, p2, var;
            var = (stdv / mean); //check for zero
            z2 = var * var + 1;
            if (z2 > 0)
            {
                hold_x2 = Math.Log(z2);
                p2 = Math.Log(mean) - hold_x2 * 0.5;
                hold_x = Math.Log(x) - p2;
                p1 = Math.Exp((hold_x) * -0.5 * (hold_x) / hold_x2) / (Math.Sqrt(hold_x2) * Math.Sqrt(6.283185307179586) * x);
                return p1;
            }
            else
            {
                return mean;
            }
        }
        else
        {
            return mean;
        }
    }


    /// <summary>
    /// Constant 1 / (max − min) with no x argument, so it is the density only for points inside the
    /// range; 2 to 6 gives 0.25.
    /// </summary>
    internal static unsafe double UniformDensity(CStatistics *a, double min, double max) //    uniform pdf
    {
        double r1;
        r1 = 1.0 / (max - min);
        return r1;
    }

    /// <summary>
    /// Converts the mean to the peak 3·mean − min − max. It uses the rising line for x from min up
    /// to the peak and the falling line for every other x. With min 0, max 10 and mean 5 the peak
    /// is 5; x = 2.5 gives 2.5·2 / (5·10) = 0.1, and the peak itself gives 2 / 10 = 0.2. Only x
    /// within [min, max] yields a density value.
    /// </summary>
    internal static unsafe double TriangularDensity(CStatistics *a, double x, double mean, double min, double max)//    comput the pdf of a triangular distribution
    {
        double triangular_peak;
        double density_value;
        //    the triangular distribution is specified by the mean or expected value- this is translated to triangular_peak
        //    COMPUTE MODE FROM MEAN
        triangular_peak = mean * 3.0 - min - max;
        //    pdf value for x1
        if (x >= min && x <= triangular_peak)
        {
            density_value = (x - min) * 2.0 / ((triangular_peak - min) * (max - min));
        }
        else
        {
            //    pdf value for x2 if it is greater than the mode
            density_value = (max - x) * 2.0 / ((max - triangular_peak) * (max - min));
        }
        //    Return the pdf value
        return density_value;
    }
    /// <summary>
    /// Exponential density exp(−x/mean) / mean; mean 2 at x = 2 gives e⁻¹/2 ≈ 0.1839. An x whose
    /// size is below 1e-9, including 0, is replaced by 1e-9, which leaves the result at about
    /// 1/mean.
    /// </summary>
    internal static unsafe double ExponentialDensity(CStatistics *a, double x, double mean)//    compute exponential pdf
    {
        if (Math.Abs(x) < .000000001)
        {
            x = .000000001;
        }
        return Math.Exp(-(x / mean)) / mean;
    }

    /// <summary>
    /// Folds a dip angle and dip direction, both in degrees, into a dip in [0, 90] and a direction
    /// in [0, 360] by reflections. Each reflection that turns the plane over adds 180 to the
    /// direction. Because 360 is subtracted only once, the dip range holds for input dips whose
    /// size is at most 720. Examples: dip −30 with direction 200 becomes dip 30, direction 20. Dip
    /// 100 with direction 90 becomes dip 80, direction 270. Dip 200 becomes 20 with the direction
    /// unchanged.
    /// </summary>
    internal static unsafe void NormalizeDipAngles(double* dip, double* dip_dir)
    {
        // Check to make sure that the dip is valid
        if (*dip < 0.0)
        {
            *dip = *dip * -1;
            *dip_dir = *dip_dir + 180;
            if (*dip_dir > 360)
            {
                *dip_dir = *dip_dir - 360;
            }
        }
        if (*dip > 360)
        {
            *dip = *dip - 360;
        }
        if (*dip > 270)
        {
            *dip = 360 - *dip;
            *dip_dir = *dip_dir + 180;
            if (*dip_dir > 360)
            {
                *dip_dir = *dip_dir - 360;
            }
        }
        // A dip in (180, 270] drops by 180 without turning the direction.
        if (*dip > 180)
        {
            *dip = *dip - 180;
        }
        if (*dip > 90)
        {
            *dip = 180 - *dip;
            *dip_dir = *dip_dir + 180;
            if (*dip_dir > 360)
            {
                *dip_dir = *dip_dir - 360;
            }
        }
        // Earlier steps subtract 360 at most once and the input direction may be any size, so
        // these loops bring it into range. A result of exactly 360 or exactly 0 is kept as is.
        if (*dip_dir > 360)
        {
            double dip_dir2 = *dip_dir;
            do
            {
                dip_dir2 = dip_dir2 - 360;
            } while (dip_dir2 > 360);
            *dip_dir = dip_dir2;
        }
        else if (*dip_dir < 0)
        {
            double dip_dir2 = *dip_dir;
            do
            {
                dip_dir2 = dip_dir2 + 360;
            } while (dip_dir2 < 0);
            *dip_dir = dip_dir2;
        }

    }

    /// <summary>
    /// Adjusts *min and *binsize so that NumberOfBins equal bins still cover [min, max] and one bin
    /// edge falls exactly on fix_x. binsize starts at (max − min) / NumberOfBins and only grows.
    /// max is not written, so the last edge, *min + NumberOfBins·binsize, can lie past it. Nothing
    /// beyond that first binsize changes when fix_x is not strictly inside the range or there is a
    /// single bin.
    /// </summary>
    internal static unsafe void FitBinsAroundFixedPoint(CStatistics *a, double* min, double max, double* binsize, int NumberOfBins, double fix_x)
    {
        int num_intervals;
        double x, x2;
        double interval;
        *binsize = (max - *min) / NumberOfBins;
        double min_bin = *min;
        double newmin = 0;
        if (min_bin < fix_x && max > fix_x && NumberOfBins != 1)
        {
            // must have a bin div on fix x            
            x = fix_x - min_bin;
            x2 = max - fix_x;
            if (x > 0 && x2 > 0)
            {
                // num_intervals is the count of bins below fix_x, rounded to nearest and held in
                // [1, NumberOfBins − 1] so that each side gets at least one bin. Example: min 0,
                // max 10, 4 bins, fix_x 3 give binsize 2.5 and 3 / 2.5 + 0.5 = 1.7, so 1 bin goes
                // below.
                num_intervals = (int)Math.Floor(x / *binsize + .5);
                if (num_intervals == 0)
                {
                    num_intervals = 1;
                }
                else if (num_intervals == NumberOfBins)
                {
                    num_intervals = num_intervals - 1;
                }
                interval = num_intervals;
                // If the bins below fix_x cannot reach back to min they are widened; in the
                // example 1·2.5 < 3, so binsize becomes 3.
                if ((interval) * *binsize < x)
                {
                    *binsize = x / interval;
                }
                newmin = (double)(NumberOfBins - num_intervals);
                // The same check runs for the NumberOfBins − num_intervals bins above fix_x. In
                // the example 3·3 = 9 ≥ 7, so binsize stays 3, and the new min is 3 − 3 = 0,
                // giving edges 0, 3, 6, 9, 12.
                if (*binsize * newmin < x2)
                {
                    *binsize = x2 / newmin;
                }
                *min = fix_x - *binsize * interval;
            }
        }
    }

    /// <summary>
    /// Adds one to an index while passing the −1 marker through unchanged.
    /// </summary>
    internal static int NextIndex(int index)
    {
        if (index == -1)
        {
            return -1;
        }
        else
        {
            return index + 1;
        }
    }
    /// <summary>
    /// Like NextIndex but adds two, so a zero-based index 0 becomes code 2 while −1 is kept.
    /// </summary>
    internal static int IndexPlusTwo(int index)
    {
        if (index == -1)
        {
            return -1;
        }
        else
        {
            return index + 2;
        }
    }
    /// <summary>
    /// Maps 0 to code 2 and 1 to code 7, the codes the dispatcher routes to its beta and Gumbel
    /// samplers; any other index also gives 2.
    /// </summary>
    internal static int MapIndexToDistType(int index)
    {
        if (index == 0)
        {
            return 2;
        }
        else if (index == 1)
        {
            return 7;
        }
        else
        {
            return 2;
        }
    }
    /// <summary>
    /// Returns dist − 1; unlike NextIndex it has no −1 special case.
    /// </summary>
    internal static int PreviousDistType(int dist)
    {
        return dist - 1;
    }

    /// <summary>
    /// Subtracts 2, the same offset the dispatcher's outer switch applies, so codes 2 to 8 become 0
    /// to 6.
    /// </summary>
    internal static int ZeroBasedDist(int dist)
    {
        return dist - 2;
    }

    /// <summary>
    /// Inverse of MapIndexToDistType for codes 2 and 7; every other code maps to 0, as code 2 does.
    /// </summary>
    internal static int MapDistToPairIndex(int dist)
    {
        if (dist == 2)
        {
            return 0;
        }
        else if (dist == 7)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Three-parameter gamma density with location loc_par, shape k = shape_par and scale
    /// scale_par. It is evaluated in logs as exp((k−1)·ln y − y − ln scale − ln Γ(k)) with y = (x −
    /// loc) / scale, and points at or below the location give 0. Example: loc 0, shape 2, scale 3
    /// and x = 3 give y = 1 and a density of e⁻¹/3 ≈ 0.1226.
    /// </summary>
    internal static unsafe double GammaDensity(CStatistics*a, double x, double loc_par, double shape_par, double scale_par)
    {
        double y;
        y = (x - loc_par) / scale_par;
        if (y <= 0)
        {
            return 0;
        }
        return Math.Exp(Math.Log(y) * (shape_par - 1) - y - Math.Log(scale_par) - LogGamma(a, shape_par));
    }
    /// <summary>
    /// Gamma CDF at x for the same three parameters, 0 at or below the location. Otherwise the
    /// scaled value u goes to IncompleteGammaSeries when u ≤ shape + 1 and to 1 −
    /// IncompleteGammaFraction above that. The correlated pair samplers below inline the same
    /// split.
    /// </summary>
    internal static unsafe double GammaCdf(CStatistics*a, double x, double loc_par, double shape_par, double scale_par)
    {
        double u;
        if (x <= loc_par)
        {
            return 0;
        }
        u = (x - loc_par) / scale_par;
        if (u <= shape_par + 1)
        {
            return IncompleteGammaSeries(a, shape_par, u);
        }
        else
        {
            return 1 - IncompleteGammaFraction(a, shape_par, u);
        }
    }

    /// <summary>
    /// Rejects SampleShiftedGamma draws with the same three parameters until one lies in [min,
    /// max]. There is no pass limit, so the range must hold some of the distribution's mass.
    /// </summary>
    internal static unsafe double SampleTruncatedGamma(CStatistics*a, double loc_par, double shape_par, double scale_par, double min, double max)
    {
        double sample;
        while (true)
        {
            sample = SampleShiftedGamma(a, loc_par, shape_par, scale_par);
            if (sample >= min)
            {
                if (sample <= max)
                {
                    break;
                }
            }
        }


        return sample;
    }
    /// <summary>
    /// Samples a normal truncated to [min, max] by proposing standard scores x uniformly between b1
    /// = (min − mean)/stdv and b2 = (max − mean)/stdv. Each proposal is accepted with probability
    /// fmax, the normal density at x divided by its largest value on [b1, b2]. stdv must be above
    /// zero and min at most max.
    /// </summary>
    internal static unsafe double SampleTruncatedNormalEnvelope(CStatistics*a, double mean, double stdv, double min, double max)//Generate a psuedorandom number from a specified normal distribution
    {
        double x, fx, b1, b2, m;
        fx = (0);
        b1 = (min - mean) / stdv;
        b2 = (max - mean) / stdv;
        double bpa;
        bpa = b2 - b1;
        // Generate a psuedorandom number from ab acceptance/rejection algorithm
        double m2;
        double fmax = 0;
        do
        {
            // Generate a psuedorandom value from a 0 to 1 rectangular distribution   
            x = RandomUniform(a) * bpa + b1;
            // The density on the range peaks at 0 when the range straddles it, at b2 when the
            // range is wholly negative and at b1 when it is wholly positive, so fmax is at most 1.
            // With b1 = 1 and b2 = 2, x = 1 is always accepted and x = 2 with probability e^−1.5 ≈
            // 0.223.
            if (b1 <= 0 && b2 >= 0)
            {
                fmax = Math.Exp(-(x * x) * .5);
            }
            else if (b2 < 0)
            {
                fmax = Math.Exp((b2 * b2 - x * x) * .5);
            }
            else if (b1 > 0)
            {
                fmax = Math.Exp((b1 * b1 - x * x) * .5);
            }
            m2 = x * stdv + mean;
            // fx is always 0 here, so m is a plain uniform draw compared with fmax.
            m = RandomUniform(a) + fx;
        } while (m > fmax);
        return m2;
    }

    /// <summary>
    /// Exact inverse-CDF draw from an exponential with the given mean cut to [min, max], with no
    /// rejection loop. A uniform u is placed between exp(−min/mean) and exp(−max/mean) and mapped
    /// back by −mean·ln, so u = 0 gives min and u = 1 gives max. With mean 2, min 0, max 2 and u =
    /// 0.5: 1 − 0.5·(1 − e⁻¹) ≈ 0.6839, and the result is ≈ 0.760.
    /// </summary>
    internal static unsafe double SampleTruncatedExponential(CStatistics*a, double mean, double min, double max) //Generate a psuedorandom number from a specified exponential distribution
    {
        double fmin, expon, cdf;
        fmin = Math.Exp(-(min / mean));
        cdf = RandomUniform(a) + 0;
        expon = -Math.Log(fmin - ((cdf) * (fmin - Math.Exp(-(max / mean))))) * mean;
        return expon;
    }
    /// <summary>
    /// Builds two correlated values from gamma-type draws whose shape arguments are 1 and share a
    /// component of shape mnp = SharedGammaShape(1, 1, r). sample1 is the first draw times mean1
    /// and sample2 the second times mean2. mnp is cached in static fields with the correlation and
    /// both means, so it is recomputed only when one of those differs from the previous call. The
    /// cache holds a single entry shared by every caller.
    /// </summary>
    internal static unsafe bool SampleCorrelatedBetaPair(CStatistics*a, double* sample1, double mean1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
    {
        double mnp;
        if (correlation_coeff == betaCorrelationCache && 1 == betaScale1Cache && 1 == betaScale2Cache && mean1 == betaMean1Cache && mean2 == betaMean2Cache)
        {
            mnp = betaParamCache;
        }
        else
        {
            mnp = SharedGammaShape(a, 1, 1, correlation_coeff);
            betaParamCache = mnp;
            betaCorrelationCache = correlation_coeff;
            betaMean1Cache = mean1;
            betaMean2Cache = mean2;
            betaScale1Cache = 1;
            betaScale2Cache = 1;
        }
        double x;
        double dd;
        double gam;
        double delcor;
        double hold_x;
        do
        {
            // When 0 < mnp < 1, the shared part dd is drawn first. Its CDF value x, inlined like
            // GammaCdf, goes through GammaQuantile with shape 1, so gam is a monotone function of
            // dd. Otherwise a shape-1 draw gam comes first and its CDF value maps to shape mnp,
            // with dd left at 0 when mnp ≤ 0. For r < 0, 1 − x is used, so the two draws move in
            // opposite directions.
            if (mnp > 0 && mnp < 1)
            {
                dd = SampleShiftedGamma(a, 0, mnp, 1);
                if (dd <= 0)
                {
                    x = 0;
                }
                else
                {
                    hold_x = dd - 0;
                    if (hold_x <= mnp + 1)
                    {
                        x = IncompleteGammaSeries(a, mnp, hold_x);
                    }
                    else
                    {
                        x = 1 - IncompleteGammaFraction(a, mnp, hold_x);
                    }
                }
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                //    define the gamma
                gam = GammaQuantile(a, 1, x);
            }
            else
            {
                gam = SampleShiftedGamma(a, 0, 1, 1);
                x = GammaCdf(a, gam, 0, 1, 1);
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                dd = 0;
                if (mnp > 0)
                {
                    dd = GammaQuantile(a, mnp, x);
                }
            }
            // For mnp < 1 an independent draw of shape 1 − mnp is added, so dd's shape arguments
            // sum to 1, matching gam.
            if (mnp < 1)
            {
                dd = SampleShiftedGamma(a, 0, 1 - mnp, 1) + dd;
            }
            *sample1 = dd * mean1;
            delcor = gam * mean2;
            *sample2 = (delcor);
            // Both outputs are written every pass. The loop repeats until sample1 lies in [mn1,
            // mx1] and sample2 in [mn2, mx2], so the method only returns true.
            hold_x = (*sample1);
        } while (!(hold_x >= mn1 && hold_x <= mx1 && (delcor) >= mn2 && (delcor) <= mx2));

        return true;
    }
    /// <summary>
    /// Correlated pair in which the first side is a gamma with shape rm = mean1² / stdv1² and scale
    /// stdv1² / mean1, and the second has shape 1 and scale mean2. Both are linked as in
    /// SampleCorrelatedBetaPair, through a shared component of shape mnp from SharedGammaShape.
    /// </summary>
    internal static unsafe bool SampleCorrelatedPairA(CStatistics*a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double mn2, double mx2, double correlation_coeff)
    {
        int flipped = 0;
        double mnp;
        double x;
        double dd;
        double correlatd;
        double op;
        double gam;
        double delcor;
        double var1;
        double var2;
        double po, rm;
        double hold_x;
        // Shape = mean²/var and scale = var/mean, as SampleDistribution takes them; mean 6 and
        // stdv 3 give shape 4 and scale 1.5.
        var1 = mean1 - 0.0;
        po = stdv1 * stdv1;
        rm = (var1) * (var1) / po;
        var2 = po / (var1);
        var1 = 1;
        correlatd = mean2;
        // The slots are ordered so the first holds the larger shape. With mean1 2 and stdv1 4, rm
        // = 0.25 < 1. The first slot then gets shape 1 and scale mean2, the second shape 0.25 and
        // scale 8, and flipped is set to 1.
        if (rm < 1)
        {
            flipped = 1;
            delcor = rm;
            rm = 1;
            var1 = delcor;
            delcor = var2;
            var2 = mean2;
            correlatd = delcor;
        }
        // Single-entry cache in its own static fields, keyed on the correlation, both shapes and
        // both scales. A miss recomputes mnp and overwrites every field.
        if (correlation_coeff == pairACorrelation && rm == pairAScaleE && var1 == pairAScaleD && var2 == pairAFactorH && correlatd == pairAFactorI)
        {
            mnp = pairAResult;
        }
        else
        {
            mnp = SharedGammaShape(a, rm, var1, correlation_coeff);
            pairAResult = mnp;
            pairACorrelation = correlation_coeff;
            pairAFactorH = var2;
            pairAFactorI = correlatd;
            pairAScaleE = rm;
            pairAScaleD = var1;
        }
        // loc records whether the slots were swapped and is read after each draw.
        long loc = flipped;

        long bused = 1;
        // bused is the retry flag. When 0 < mnp < var1, the shared part gam is drawn first and its
        // CDF value maps to dd with shape var1. Otherwise dd is drawn with shape var1 and its CDF
        // value maps to gam with shape mnp, or gam is 0 when mnp ≤ 0. For r < 0 the CDF value is
        // taken as 1 − x.
        while (bused != 0)
        {
            bused = 0;
            if (mnp > 0 && mnp < var1)
            {
                gam = SampleShiftedGamma(a, 0, mnp, 1);
                if (gam <= 0)
                {
                    x = 0;
                }
                else
                {
                    op = gam - 0;
                    if (op <= mnp + 1)
                    {
                        x = IncompleteGammaSeries(a, mnp, op);
                    }
                    else
                    {
                        x = 1 - IncompleteGammaFraction(a, mnp, op);
                    }
                }
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                //    define the gamma
                dd = GammaQuantile(a, var1, x);
            }
            else
            {
                dd = SampleShiftedGamma(a, 0, var1, 1);
                x = GammaCdf(a, dd, 0, var1, 1);
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                gam = 0;
                if (mnp > 0)
                {
                    gam = GammaQuantile(a, mnp, x);
                }
            }
            // An independent draw of shape rm − mnp is added, so gam's shape arguments sum to rm.
            if (mnp < rm)
            {
                gam = SampleShiftedGamma(a, 0, rm - mnp, 1) + gam;
            }
            *sample1 = gam * var2;
            delcor = dd * correlatd;
            *sample2 = (delcor);
            // Undoes the slot swap so that sample1 belongs to the caller's first distribution
            // before the bounds are checked.
            if (loc == 1)
            {
                po = (*sample1);
                *sample1 = (delcor);
                *sample2 = (po);
            }
            hold_x = (*sample1);
            if (hold_x < mn1 || hold_x > mx1)
            {
                bused = 1;
            }
            else
            {
                hold_x = (*sample2);
                if (hold_x < mn2 || hold_x > mx2)
                {
                    bused = 1;
                }
            }
        }

        // The loop only exits with an accepted pair, so true is the only result.
        return true;
    }


    /// <summary>
    /// Same construction as SampleCorrelatedPairA, but both sides are gammas fitted from their own
    /// mean and stdv with shape mean² / stdv² and scale stdv² / mean. Its single-entry cache uses
    /// its own static fields.
    /// </summary>
    internal static unsafe bool SampleCorrelatedPairB(CStatistics*a, double* sample1, double mean1, double stdv1, double mn1, double mx1, double* sample2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
    {
        int flipped = 0;
        double mnp;
        double x;
        double dd;
        double op;
        double gam;
        double delcor;
        double var1;
        double var2;
        double var3;
        double var4;
        double var5;
        double var6;
        double rm, po, wtrn;
        double hold_x;
        // Gamma shape and scale for each side come from its mean and stdv, as in
        // SampleCorrelatedPairA.
        var3 = mean1 - 0.0;
        var5 = stdv1 * stdv1;
        var1 = (var3) * (var3) / var5;
        var2 = var5 / (var3);
        var4 = mean2 - 0.0;
        var6 = stdv2 * stdv2;
        rm = (var4) * (var4) / var6;
        wtrn = var6 / (var4);
        // The larger shape goes in the first slot (var1 with scale var2) and the smaller in the
        // second (rm with scale wtrn). For mean1 2, stdv1 2 (shape 1, scale 2) with mean2 9, stdv2
        // 3 (shape 9, scale 1), 1 < 9, so the sides swap and flipped is 1.
        if (var1 < rm)
        {
            flipped = 1;
            delcor = var1;
            var1 = rm;
            rm = delcor;
            delcor = var2;
            var2 = wtrn;
            wtrn = delcor;
        }
        if (correlation_coeff == pairBCorrelation && var1 == pairBScaleE && rm == pairBScaleC && var2 == pairBFactorI && wtrn == pairBFactorH)
        {
            mnp = pairBResult;
        }
        else
        {
            mnp = SharedGammaShape(a, var1, rm, correlation_coeff);
            pairBResult = mnp;
            pairBCorrelation = correlation_coeff;
            pairBFactorI = var2;
            pairBFactorH = wtrn;
            pairBScaleE = var1;
            pairBScaleC = rm;
        }
        long loc = flipped;

        long bused = 1;
        while (bused != 0)
        {
            bused = 0;
            // As in SampleCorrelatedPairA, the shared part of shape mnp links gam and dd through
            // their CDF values, with 1 − x for negative correlation. gam is then topped up by an
            // independent draw of shape var1 − mnp.
            if (mnp > 0 && mnp < rm)
            {
                gam = SampleShiftedGamma(a, 0, mnp, 1);
                if (gam <= 0)
                {
                    x = 0;
                }
                else
                {
                    op = gam - 0;
                    if (op <= mnp + 1)
                    {
                        x = IncompleteGammaSeries(a, mnp, op);
                    }
                    else
                    {
                        x = 1 - IncompleteGammaFraction(a, mnp, op);
                    }
                }
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                //    define the gamma
                dd = GammaQuantile(a, rm, x);
            }
            else
            {
                dd = SampleShiftedGamma(a, 0, rm, 1);
                x = GammaCdf(a, dd, 0, rm, 1);
                if (correlation_coeff < 0)
                {
                    x = 1 - x;
                }
                gam = 0;
                if (mnp > 0)
                {
                    gam = GammaQuantile(a, mnp, x);
                }
            }
            if (mnp < var1)
            {
                gam = SampleShiftedGamma(a, 0, var1 - mnp, 1) + gam;
            }
            *sample1 = gam * var2;
            delcor = dd * wtrn;
            *sample2 = (delcor);
            // Swaps the values back so that sample1 matches the caller's first distribution before
            // the bounds check.
            if (loc == 1)
            {
                po = (*sample1);
                *sample1 = (delcor);
                *sample2 = (po);
            }
            hold_x = (*sample1);
            if (hold_x < mn1 || hold_x > mx1)
            {
                bused = 1;
            }
            else
            {
                hold_x = (*sample2);
                if (hold_x < mn2 || hold_x > mx2)
                {
                    bused = 1;
                }
            }
        }
        return true;
    }

    //    '*********************************************
    internal static unsafe double CauchyKernelDensity(CStatistics*a, double b, double w)
    {
        // With u = w / b this returns u / ((1 + u²)^1.5·b), the same value as case 1 of
        // CovarianceByType; b = 1 and w = 1 give 1 / 2^1.5 ≈ 0.3536. b must be nonzero.
        double yder;
        yder = w / b;
        return yder / (Math.Pow(((yder * yder + 1)), 1.5) * b);
    }

    /// <summary>
    /// Returns exp(−w² / (4b²))·w / (2b²), the same value as case 2 of CovarianceByType; b = 1 and
    /// w = 2 give e⁻¹·1 ≈ 0.3679.
    /// </summary>
    internal static unsafe double GaussianKernelDensity(CStatistics*a, double b, double w)
    {
        return Math.Exp(-(w * w / (b * 4 * b))) * ((1 / (b * 2)) * (w / b));
    }
    /// <summary>
    /// Combines three truncated series from HypergeometricSeriesSum, weighted 1, −2/3 and 0.08,
    /// into rg, then multiplies by BesselJ1(w / b) and w² / (4b³). At w = 0 the w² factor makes the
    /// result 0.
    /// </summary>
    internal static unsafe double MaternKernelSeries(CStatistics*a, double b, double w)
    {
        double u, x, rg;
        u = -(w * w / (b * 4 * b));
        x = HypergeometricSeriesSum(a, 1, 2, 2, u) - HypergeometricSeriesSum(a, 1, 2.5, 2.5, u) * 0.6666666666666666;
        rg = HypergeometricSeriesSum(a, 1, 3.5, 3.5, (w * w / (b * 4 * b))) * 0.08 + x;
        return BesselJ1(a, w / b) * ((w * w / (b * 4 * b)) / b) * rg;
    }
    //    '*********************************************
    internal static unsafe double CovarianceByType(CStatistics*a, int covariance_function_type, double stdev, double b, double w)
    {
        // covariance_function_type values 0, 1 and 2 select cases 1, 2 and 3 after the +1. Any
        // other type leaves miu at 0, so the result is 0. The chosen value is scaled by stdev²/2;
        // type 0 with stdev 2, b 1 and w 1 gives 4·0.3536·0.5 ≈ 0.7071.
        double miu;
        miu = 0;
        switch (covariance_function_type + 1)
        {
            case 1:
                {
                    double u;
                    u = w / b;
                    miu = u / (Math.Pow(((u * u + 1)), 1.5) * b);
                    break;
                }

            case 2:
                {
                    miu = Math.Exp(-(w * w / (b * 4 * b))) * ((1 / (b * 2)) * (w / b));
                    break;
                }

            case 3:
                {
                    miu = MaternKernelSeries(a, b, w);
                    break;
                }
        }
        return stdev * stdev * miu * 0.5;
    }

    /// <summary>
    /// Returns Γ(a + n) / Γ(a), the rising product a·(a+1)·…·(a+n−1), and 1 for n = 0; a = 2 and n
    /// = 3 give 24 / 1 = 24 = 2·3·4. The two exponentials are taken separately, so each Γ value
    /// must fit in a double; the series below asks only for n up to 9.
    /// </summary>
    internal static unsafe double RisingFactorialRatio(CStatistics*b, double a, int n)
    {
        double ratio;
        double ewz;
        if (n == 0)
        {
            ratio = 1;
        }
        else
        {
            ewz = Math.Exp(LogGamma(b, n + a));
            ratio = ewz / Math.Exp(LogGamma(b, a));
        }
        return ratio;
    }

    //    ********THIS DOES NOT GENERAT CORRECT FUNCTION VALUE IF A = 0.0).
    internal static unsafe double HypergeometricSeriesSum(CStatistics*b, double a, double b1, double b2, double z)
    {
        int n;
        double sum = 0;

        // Sums the first ten terms, n = 0 to 9, of (a)_n·zⁿ / ((b1)_n·(b2)_n·n!) with no
        // convergence test, so accuracy falls as |z| grows. Math.Pow(z, 0) is 1 even for z = 0, so
        // the leading term always has numerator 1.
        for (n = 0; n <= 9; n += 1)
        {
            double zp;
            if (n == 2)
            {
                zp = z * z;
            }
            else
            {
                zp = Math.Pow(z, n);
            }
            double prod1 = RisingFactorialRatio(b, a, n) * zp;

            double prod2 = RisingFactorialRatio(b, b1, n) * Factorial(b, n);
            sum = prod1 / (RisingFactorialRatio(b, b2, n) * prod2) + sum;
        }
        return sum;
    }
}
