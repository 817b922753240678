// Statistics helpers and the random number generator (CRandomNumber) behind the random draws.
internal unsafe partial class Module1
{
    /// <summary>n! as a double; 1 for n of 0 or less.</summary>
    internal static double Factorial(CStatistics* statistics, int n)
    {
        double result = 1.0;
        for (int i = 2; i <= n; i++)
        {
            result *= i;
        }
        return result;
    }

    /// <summary>
    /// A uniform draw in [0, 1) from the generator's 64-bit state at offset 0 (SplitMix64 steps,
    /// the top 53 bits of each output).
    /// </summary>
    internal static double NextDouble(CRandomNumber* random)
    {
        ulong z = *(ulong*)random += 0x9E3779B97F4A7C15ul;
        z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ul;
        z = (z ^ (z >> 27)) * 0x94D049BB133111EBul;
        z ^= z >> 31;
        return (z >> 11) * (1.0 / 9007199254740992.0);
    }
}
