// Stand-in for shlwapi's StrToIntA.
internal unsafe partial class Module1
{
    /// <summary>
    /// An optional sign, then decimal digits up to the first other character; 0 when none. This is
    /// atoi without its skip of leading blanks.
    /// </summary>
    internal static int StrToIntA(sbyte* s)
    {
        return IsCSpace(*s) ? 0 : atoi(s);
    }
}
