/*
 * Checks conversions that depend on RFC_Units. The unit_system field, from 1 to 8, picks a factor
 * for converting from MPa, and ConvertToUnitSystem undoes that factor. A digit count of 2 rounds
 * the result, and a negative count leaves it unrounded. The file also covers length conversions
 * that apply only in some systems, decimal and significant-digit trimming, point rounding, circle
 * area and ConvertUnits between unit codes.
 */
using Xunit;

public unsafe class UnitsTests
{
    [Fact]
    public void PressureConvertsIntoEachUnitSystemAndBack()
    {
        double[] expected = { 101.97, 1, 10.44, 20.89, 0.15, 20885.43, 145.04, 1000 };
        RFC_Units units = new RFC_Units();
        for (int system = 1; system <= 8; system++)
        {
            units.unit_system = system;
            // This is 1 MPa in each system, rounded to 2 decimals; for example, system 2 gives 1
            // and system 8 gives 1000.
            Assert.Equal(expected[system - 1], Module1.ConvertPressureMpa(&units, 1.0, 2), 9);
            double unrounded = Module1.ConvertPressureMpa(&units, 2.5, -1);
            // 2.5 converted without rounding and then converted back must return exactly 2.5.
            Assert.Equal(2.5, Module1.ConvertToUnitSystem(system, unrounded), 9);
        }
        units.unit_system = 9;
        // An unknown system, 9, leaves the value unchanged.
        Assert.Equal(7.0, Module1.ConvertPressureMpa(&units, 7.0, 2));
    }

    [Fact]
    public void SingleFactorConvertsOnlyImperialSystems()
    {
        RFC_Units units = new RFC_Units { unit_system = 4 };
        // 10 m becomes 32.81 ft in system 4, but system 8 does not convert. In system 2, 1.234 mm
        // is only rounded, while in system 4, 25.4 mm becomes 1 inch.
        Assert.Equal(32.81, Module1.ConvertMToFt(&units, 10.0, 2), 9);
        units.unit_system = 8;
        Assert.Equal(10.0, Module1.ConvertMToFt(&units, 10.0, 2), 9);
        units.unit_system = 2;
        Assert.Equal(1.23, Module1.ConvertMmToInch(&units, 1.234, 2), 9);
        units.unit_system = 4;
        Assert.Equal(1.0, Module1.ConvertMmToInch(&units, 25.4, 2), 9);
    }

    [Fact]
    public void RoundingHelpers()
    {
        RFC_Units units = new RFC_Units();
        Assert.Equal(1.3, Module1.TrimDecimals(&units, 1.26, 1), 9);
        Assert.Equal(1.26, Module1.TrimDecimals(&units, 1.26, -1));
        Assert.Equal(1.23456789, Module1.TrimDecimals(&units, 1.234567891, 8), 12);
        // With 2 here, 1234.567891 becomes 1234.56789, 0.00123 becomes 0.0012 in either sign, and
        // 0 stays 0.
        Assert.Equal(1234.56789, Module1.TrimSignificantDigits(&units, 1234.567891, 2), 9);
        Assert.Equal(0.0012, Module1.TrimSignificantDigits(&units, 0.00123, 2), 12);
        Assert.Equal(-0.0012, Module1.TrimSignificantDigits(&units, -0.00123, 2), 12);
        Assert.Equal(0.0, Module1.TrimSignificantDigits(&units, 0.0, 2));
        DPoint point = new DPoint();
        *(double*)&point = 1.234;
        // The factor 100 rounds to hundredths, so 1.234 becomes 1.23.
        Module1.RoundPointValue(&point, 100);
        Assert.Equal(1.23, *(double*)&point, 12);
        // The argument is taken as a diameter: pi * (2/2)^2 = pi.
        Assert.Equal(System.Math.PI, Module1.CalculateCircleArea(&units, 2.0), 12);
    }

    [Fact]
    public void ConvertUnitsBetweenLengths()
    {
        // Code 2 to code 1 multiplies by 2.54, and code 0 to code 3 turns 500 into 0.5. Code 3 to
        // code 0 and a same-code pair return the value unchanged.
        Assert.Equal(2.54, Module1.ConvertUnits(2, 1, 1.0), 9);
        Assert.Equal(0.5, Module1.ConvertUnits(0, 3, 500.0), 9);
        Assert.Equal(5.0, Module1.ConvertUnits(3, 0, 5.0));
        Assert.Equal(5.0, Module1.ConvertUnits(1, 1, 5.0));
    }
}
