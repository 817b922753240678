// Type layouts read by Module1.13. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

internal partial struct CAutoSelectionScope { }
internal partial struct CCrossingBox { }
internal partial struct CLinePointDistance { }
internal partial struct CREGDatabase
{
    internal partial struct CREGDatabaseFilter { }
}
internal partial struct CREGGrid { }
internal partial struct CREGPolyLineStats { }
internal partial struct CREGRectangle { }
internal partial struct CREGSelectionContextSet { }
internal partial struct CREGSnapContext { }
internal partial struct HZIP__ { }
internal partial struct RFC_CObject { }
internal partial struct TState { }
internal partial struct TUnzip { }
internal partial struct TZip { }
internal partial struct WideTextBuffer { }
internal partial struct eRFC_Variant_Type { }
namespace std
{
    internal partial struct DoublePointSequenceBase { }
    internal partial struct IntersectNodeAllocator { }
    internal partial struct IntersectNodeSequenceBase { }
    internal partial struct JoinAllocator { }
    internal partial struct JoinSequenceBase { }
    internal partial struct LocalMinimumSequenceBase { }
    internal partial struct LocalMinimumVectorAllocator { }
    internal partial struct LongLessComparer { }
    internal partial struct OutRecAllocator { }
    internal partial struct OutRecSequenceBase { }
    internal partial struct PolyNodeAllocator { }
    internal partial struct Record24Slot004 { }
    internal partial struct Record24Slot048 { }
    internal partial struct Record24Slot051 { }
    internal partial struct Record24Slot052 { }
    internal partial struct Record24Slot054 { }
    internal partial struct TEdgeAllocator { }
    internal partial struct TEdgeSequenceBase { }
}
internal partial struct unz_file_info_s { }
internal partial struct unz_s { }
