// Build-only shims for names owned by other issues; dropped when the branches are merged.
internal unsafe partial class Module1
{
    // issue 5b (Module1.5/1.6)
    internal static void acsk(ContainerBase* vector)
    {
        VectorTidy(vector, 16);
    }

    internal static void agjj(ListAos* allocator, NodeAnt* node)
    {
        DeallocateBlock(node, 40);
    }

    internal static std.bgn* ZeroBgn(std.bgn* node)
    {
        *(long*)node = 0L;
        return node;
    }

    internal static std.bgo* ZeroBgo(std.bgo* node)
    {
        *(long*)node = 0L;
        return node;
    }

    internal static void ConstructTracePointRange(std.BufferBax* allocator, TPoint* _Ptr, TPoint* source)
    {
        memmove(_Ptr, source, 792);
    }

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
