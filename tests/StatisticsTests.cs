/*
 * Checks Module1's numeric helpers against reference values and closed forms: Bessel J0 and J1,
 * the cumulative Poisson sum, small factorials, the Metropolis acceptance probability, and range
 * draws from a CRandomNumber whose state is used here as a single 64-bit value.
 */
using System;
using Xunit;

public unsafe class StatisticsTests
{
    [Theory]
    [InlineData(0.0, 1.0, 0.0)]
    [InlineData(1.0, 0.7651976866, 0.4400505857)]
    [InlineData(10.0, -0.2459357645, 0.0434727462)]
    [InlineData(-10.0, -0.2459357645, -0.0434727462)]
    [InlineData(-3.0, -0.2600519549, -0.3390589585)]
    public void BesselAtKnownValues(double x, double j0, double j1)
    {
        // J0 is even and J1 is odd, so x = -10 gives the same J0 and the negated J1.
        Assert.Equal(j0, Module1.BesselJ0(null, x), 6);
        Assert.Equal(j1, Module1.BesselJ1(null, x), 6);
    }

    [Theory]
    [InlineData(2.0, 2)]
    [InlineData(3.0, 5)]
    [InlineData(0.5, 1)]
    [InlineData(100.0, 400)]
    [InlineData(800.0, 800)]
    public void PoissonSumMatchesTheClosedForm(double mean, int x)
    {
        // Each term e^-mean * mean^s / s! is built in logs as -mean + sum of log(mean/k). This
        // avoids forming mean^s or s! directly, which at mean 800 would overflow.
        double expected = 0;
        for (int s = 0; s <= x; s++)
        {
            double logTerm = -mean;
            for (int k = 1; k <= s; k++) logTerm += Math.Log(mean / k);
            expected += Math.Exp(logTerm);
        }
        Assert.Equal(expected, Module1.PoissonCumulative(null, mean, x), 12);
        Assert.Equal(Math.Exp(-mean), Module1.PoissonCumulative(null, mean, 0), 12);
    }

    [Fact]
    public void FactorialOfSmallCounts()
    {
        Assert.Equal(1.0, Module1.Factorial(null, 0));
        Assert.Equal(3628800.0, Module1.Factorial(null, 10));
    }

    [Fact]
    public void MetropolisAcceptsDropsAndWeighsRises()
    {
        Assert.Equal(1.0, Module1.MetropolisAcceptance(null, -1, 2));
        // A rise of 1 at temperature 2 is accepted with e^(-1/2). A drop is accepted with 1, and a
        // rise at temperature 0 with 0.
        Assert.Equal(Math.Exp(-0.5), Module1.MetropolisAcceptance(null, 1, 2), 12);
        Assert.Equal(0.0, Module1.MetropolisAcceptance(null, 1, 0));
    }

    [Fact]
    public void DrawsStayInTheirRangeAndFollowTheGeneratorState()
    {
        ulong state = 42, again = 42;
        double sum = 0;
        for (int i = 0; i < 2000; i++)
        {
            // Draws fall in [5, 7) and never reach 7. With swapped bounds (3, -1) they still land
            // between -1 and 3.
            double d = Module1.NextDoubleInRange((CRandomNumber*)&state, 5, 7);
            Assert.InRange(d, 5, 7);
            Assert.True(d < 7);
            sum += d;
            Assert.InRange(Module1.NextDoubleInRange((CRandomNumber*)&state, 3, -1), -1, 3);
            Assert.InRange(Module1.NextSplitValue((CRandomNumber*)&state, 0.3), -1, 1);
        }
        Assert.Equal(6.0, sum / 2000, 1);
        ulong other = 42;
        // Two states seeded alike give the same double, and each draw changes the state in place.
        Assert.Equal(Module1.NextDouble((CRandomNumber*)&again), Module1.NextDouble((CRandomNumber*)&other));
        Assert.NotEqual(42ul, again);
    }
}
