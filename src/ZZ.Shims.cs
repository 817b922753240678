// Build-only shims for names owned by other issues; dropped when the branches are merged.
internal unsafe partial class Module1
{
    // issue 4 (Module1.cs)
    internal static void DestroyIntVector(PointerTarget* a)
    {
        VectorTidy(a, 4);
    }

    internal static void DestroyDoubleVector(DoubleCursor* a)
    {
        VectorTidy(a, 8);
    }
}
