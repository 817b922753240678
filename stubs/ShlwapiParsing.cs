// Stand-in for shlwapi's StrToIntA.
internal unsafe partial class Module1
{
    /// <summary>An optional sign, then decimal digits up to the first other character; 0 when none.</summary>
    internal static int StrToIntA(sbyte* s)
    {
        bool negative = *s == '-';
        if (*s == '-' || *s == '+') s++;
        int value = 0;
        for (; *s >= '0' && *s <= '9'; s++) value = unchecked(value * 10 + (*s - '0'));
        return negative ? unchecked(-value) : value;
    }
}
