using System;

internal static unsafe class Example
{
    private static void Main()
    {
        RFC_Units units = new RFC_Units { unit_system = 7 };
        Console.WriteLine($"1 MPa in psi: {Module1.ConvertPressureMpa(&units, 1.0, 2)}");
        Console.WriteLine($"12 in in m: {Module1.ConvertUnits(2, 3, 12.0)}");
        Console.WriteLine($"Grey of red: 0x{Module1.ToGrayscale(0x0000FF):X6}");
        Console.WriteLine($"Step 1 of 4 from red 200 to 0: {Module1.InterpolateColor(200, 0, 1, 4)}");
    }
}
