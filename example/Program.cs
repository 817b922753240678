/*
 * Prints sample results from Module1: a pressure conversion through an RFC_Units record with
 * unit_system 7, a unit conversion, one colour interpolation step and a 2D distance. It then
 * prints BesselJ0 and five bounded draws, all from one CStatistics seeded with 42.
 */
using System;

internal static unsafe class Example
{
    private static void Main()
    {
        RFC_Units units = new RFC_Units { unit_system = 7 };
        Console.WriteLine($"1 MPa in psi: {Module1.ConvertPressureMpa(&units, 1.0, 2)}");
        Console.WriteLine($"12 in in m: {Module1.ConvertUnits(2, 3, 12.0)}");
        Console.WriteLine($"Step 1 of 4 from red 200 to 0: {Module1.InterpolateColor(200, 0, 1, 4)}");
        Console.WriteLine($"Distance (0,0)-(3,4): {Module1.Distance2D(0, 0, 3, 4)}");

        CStatistics stats = new CStatistics { seed = 42 };
        Console.WriteLine($"J0(1): {Module1.BesselJ0(&stats, 1.0):F6}");
        Console.Write("Normal draws (mean 10, stdv 2, in [5, 15]):");
        for (int i = 0; i < 5; i++)
        {
            Console.Write($" {Module1.SampleDistribution(&stats, 10, 2, 2, 5, 15):F3}");
        }
        Console.WriteLine();
    }
}
