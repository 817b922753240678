// Stand-in for the C++ standard library's vector members over Clipper's element types
// (push_back, emplace_back, _Tidy, operator=), each handing on to the generic vector helpers.
internal unsafe partial class Module1
{
    internal static void PushBackDoublePoint(std.DoublePointVector* a, ClipperLib.DoublePoint* _Val) => VectorPushBack(a, _Val, 16);

    internal static void PushBackIntPoint(std.IntPointAllocator* a, ClipperLib.IntPoint* _Val) => VectorPushBack(a, _Val, 16);

    internal static void PushBackLocalMinimum(std.LocalMinimumVector* a, ClipperLib.LocalMinimum* _Val) => VectorPushBack(a, _Val, 24);

    internal static void PushBackIntersectNode(std.IntersectNodeVector* a, ClipperLib.IntersectNode** _Val) => VectorPushBack(a, _Val, 8);

    internal static void PushBackJoin(std.JoinVector* a, ClipperLib.Join** _Val) => VectorPushBack(a, _Val, 8);

    internal static void PushBackOutRec(std.OutRecVector* a, ClipperLib.OutRec** _Val) => VectorPushBack(a, _Val, 8);

    internal static void PushBackPolyNode(std.PolyNodeVector* a, ClipperLib.PolyNode** _Val) => VectorPushBack(a, _Val, 8);

    internal static void EmplacePolyNode(std.PolyNodeVector* a, ClipperLib.PolyNode** _Val) => VectorPushBack(a, _Val, 8);

    internal static void PushBackTEdge(std.TEdgeVector* a, ClipperLib.TEdge** _Val) => VectorPushBack(a, _Val, 8);

    internal static void PushBackStdValue(std.PointerVectorBase* a, long* _Val) => VectorPushBack(a, _Val, 8);

    /// <summary>
    /// Appends a copy of the polygon: a new point vector holding the same points, made before the
    /// push so that a polygon of the same vector is read before its storage can move.
    /// </summary>
    internal static void PushBackPolygon(std.IntPointVectorBase2* a, std.IntPointAllocator* _Val)
    {
        void** copy = stackalloc void*[3];
        CopyVector(copy, _Val);
        VectorPushBack(a, copy, 24);
    }

    internal static void TidyDoublePoints(std.DoublePointVector* a) => VectorTidy(a, 16);

    internal static void TidyLocalMinima(std.LocalMinimumVector* a) => VectorTidy(a, 24);

    internal static void TidyIntersectNodes(std.IntersectNodeVector* a) => VectorTidy(a, 8);

    internal static void TidyJoins(std.JoinVector* a) => VectorTidy(a, 8);

    internal static void TidyOutRecs(std.OutRecVector* a) => VectorTidy(a, 8);

    internal static void TidyPolyNodes(std.PolyNodeVector* a) => VectorTidy(a, 8);

    internal static void TidyTEdges(std.TEdgeVector* a) => VectorTidy(a, 8);

    internal static void ReleasePointerBuffer(std.PointerVectorBase* a) => VectorTidy(a, 8);

    internal static void AssignPointerBuffer(std.PointerVectorBase* a, std.PointerVectorBase* other) => VectorAssign(a, other, 8);
}
