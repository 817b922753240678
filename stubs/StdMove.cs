// Stand-in for the C++ standard library's uninitialized-move helpers and the vector move
// constructor that the Clipper vectors of Module1 call. The elements are moved bitwise.
internal unsafe partial class Module1
{
    /// <summary>Moves [first, last) to destination and returns the end of the moved range.</summary>
    internal static LocalMinimum* MoveLocalMinimumRange(LocalMinimum* first, LocalMinimum* last, LocalMinimum* destination, std.LocalMinimumVectorAllocator* allocator)
    {
        return (LocalMinimum*)CopyRange(first, last, destination);
    }

    internal static IntersectNode** MoveIntersectNodeRange(IntersectNode** first, IntersectNode** last, IntersectNode** destination, std.IntersectNodeAllocator* allocator)
    {
        return (IntersectNode**)CopyRange(first, last, destination);
    }

    internal static Join** MoveJoinRange(Join** first, Join** last, Join** destination, std.JoinAllocator* allocator)
    {
        return (Join**)CopyRange(first, last, destination);
    }

    internal static TEdge** MoveTEdgeRange(TEdge** first, TEdge** last, TEdge** destination, std.TEdgeAllocator* allocator)
    {
        return (TEdge**)CopyRange(first, last, destination);
    }

    internal static OutRec** MoveOutRecRange(OutRec** first, OutRec** last, OutRec** destination, std.OutRecAllocator* allocator)
    {
        return (OutRec**)CopyRange(first, last, destination);
    }

    /// <summary>
    /// Move-constructs a Path (a 24-byte vector of IntPoint) at target: the three pointers are
    /// taken over and the source is left empty.
    /// </summary>
    internal static void MoveConstructIntPointAllocator(std.IntPointAllocator* target, std.IntPointAllocator* source)
    {
        VectorMove(target, source);
    }
}
