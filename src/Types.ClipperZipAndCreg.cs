// Type layouts read by the Clipper range, zip and CAD database functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] internal partial struct CAutoSelectionScope { }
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
[StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct HZIP__ { }
internal partial struct RFC_CObject { }
internal partial struct TState { }
[StructLayout(LayoutKind.Sequential, Size = 600)] internal partial struct TUnzip { }
[StructLayout(LayoutKind.Sequential, Size = 16592)] internal partial struct TZip { }
internal partial struct WideTextBuffer { }
/// <summary>
/// Declares no members, so no value of this type has a name, and the only value it can hold without
/// a cast is its default, zero. Its underlying type is int by the C# default, so a field of this
/// type takes four bytes. Any 32-bit integer can still be stored in it through an explicit cast
/// such as (eRFC_Variant_Type)3. Enum.IsDefined returns false for every such value, ToString prints
/// the bare number, and a switch over it can only match numbers written as casts.
/// </summary>
internal enum eRFC_Variant_Type { }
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
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot004 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot048 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot051 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot052 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot054 { }
    internal partial struct TEdgeAllocator { }
    internal partial struct TEdgeSequenceBase { }
}
[StructLayout(LayoutKind.Sequential, Size = 80)] internal partial struct unz_file_info_s { }
internal partial struct unz_s { }
