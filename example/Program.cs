using System;

internal static unsafe class Example
{
    private static void Main()
    {
        byte* block = (byte*)Module1.AllocateBlock(4096);
        Console.WriteLine($"4096-byte block aligned to 32: {(ulong)block % 32 == 0}");
        Module1.DeallocateBlock(block, 4096);
    }
}
