// Build-only shims for names owned by other issues; dropped when the branches are merged.
internal unsafe partial class Module1
{
    // Module1.3 (issue 5a).
    internal static std.aow* ZeroAow(std.aow* value)
    {
        *(long*)value = 0L;
        return value;
    }
}
