// Type layouts used by Module1 files of more than one topic. Sizes are bytes of the native x64 layout.
global using AllocatorTag = std.AllocatorTag;
global using AllocatorWrapper = std.AllocatorWrapper;
global using BufferAxo = std.BufferAxo;
global using ContainerAllocator = std.ContainerAllocator;
global using ContainerBase = std.ContainerBase;
global using CopyTag = std.CopyTag;
global using DoubleCursor = std.DoubleCursor;
global using DoublePoint = ClipperLib.DoublePoint;
global using EdgeAllocator = std.EdgeAllocator;
global using ElementBase = ATL.ElementBase;
global using ElementComparer = std.ElementComparer;
global using IntPoint = ClipperLib.IntPoint;
global using IntPointAllocator = std.IntPointAllocator;
global using IntTupleHolder = std.IntTupleHolder;
global using IntersectNode = ClipperLib.IntersectNode;
global using IteratorAxh = std.IteratorAxh;
global using Join = ClipperLib.Join;
global using LinkAllocator = std.LinkAllocator;
global using LinkNode = std.LinkNode;
global using LinkTag = std.LinkTag;
global using ListAos = std.ListAos;
global using ListAxa = std.ListAxa;
global using ListBbr = std.ListBbr;
global using LocMinSorter = ClipperLib.LocMinSorter;
global using LocalMinimum = ClipperLib.LocalMinimum;
global using NodeAnt = std.NodeAnt;
global using NodeApv = std.NodeApv;
global using NodeAwz = std.NodeAwz;
global using NodeAzt = std.NodeAzt;
global using NodeBbg = std.NodeBbg;
global using OutRec = ClipperLib.OutRec;
global using PointAllocator = std.PointAllocator;
global using PointerTarget = std.PointerTarget;
global using PolyNode = ClipperLib.PolyNode;
global using PolyNodeVectorMeta2 = std.PolyNodeVectorMeta2;
global using Record16Slot041 = std.Record16Slot041;
global using Record24Slot056 = std.Record24Slot056;
global using Record24Slot062 = std.Record24Slot062;
global using Record24Slot063 = std.Record24Slot063;
global using Record24Slot080 = std.Record24Slot080;
global using Record24Slot081 = std.Record24Slot081;
global using Record24Slot095 = std.Record24Slot095;
global using Record8Slot113 = std.Record8Slot113;
global using StatsAllocator = std.StatsAllocator;
global using StringView = ATL.StringView;
global using TEdge = ClipperLib.TEdge;
global using TriangleAllocator = std.TriangleAllocator;
global using TripleWordBlock = std.TripleWordBlock;
global using TupleHolder = std.TupleHolder;
global using UnusedTagType = std.UnusedTagType;
global using ValueAqj = std.ValueAqj;
global using VectorBase = std.VectorBase;
global using ViewAig = std.ViewAig;

using System.Runtime.InteropServices;

namespace Slide { }
namespace CADModel { }
namespace DesignStandards { }
namespace RFCCore { }
namespace Slide3_Model { }
namespace devDept.Eyeshot { }
namespace devDept.Geometry { }

namespace ATL
{
    internal partial struct ATLImplementationDetails { }
    internal partial struct ElementBase { }
    internal partial struct StringView { }
}
internal partial struct ArcPoint { }
internal partial struct CEntity { }
internal partial struct CFont { }
internal partial struct CGdiObject { }
[StructLayout(LayoutKind.Sequential, Size = 72)] internal partial struct CORR_STATS_VAR { }
internal partial struct CPen { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct CPoint { }
internal partial struct CREGDatabase { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal partial struct CRect { }
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal partial struct CRuntimeClass { }
internal partial struct CStatistics { }
internal partial struct CStringArray { }
internal partial struct CTransform { }
internal partial struct CWnd { }
namespace ClipperLib
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal partial struct DoublePoint { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal partial struct IntPoint { }
    internal partial struct IntersectNode { }
    internal partial struct Join { }
    internal partial struct LocMinSorter { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct LocalMinimum { }
    internal partial struct OutRec { }
    internal partial struct PolyNode { }
    internal partial struct TEdge { }
}
internal partial struct DEdge2D { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal partial struct DPoint { }
internal partial struct Edge { }
internal partial struct MultiDocManager { }
internal partial struct Node { }
internal partial struct PairInt { }
internal partial struct QPoint { }
internal partial struct QTriangle { }
internal partial struct RFC_FileSectionTool { }
internal partial struct RFC_OptionsArray { }
internal partial struct RFC_Variant { }
internal partial struct Record24Slot070 { }
[StructLayout(LayoutKind.Sequential, Size = 72)] internal partial struct SL_GenAnisoJoint { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal partial struct SL_GenAnisoStrength { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal partial struct SL_SEARCHFOCUS { }
internal partial struct SL_SHANSEPfactors { }
internal partial struct SlideMultiDocManager { }
internal partial struct SlideMultiDocScenario { }
internal partial struct StringBuffer { }
internal partial struct TextBuffer { }
internal partial struct UtData { }
internal partial struct UuData { }
internal partial struct polygonRegion { }
internal partial struct segment { }
namespace std
{
    internal partial struct AllocatorTag { }
    internal partial struct AllocatorWrapper { }
    internal partial struct BufferAxo { }
    internal partial struct ContainerAllocator { }
    internal partial struct ContainerBase { }
    internal partial struct CopyTag { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct DoubleCursor { }
    internal partial struct DoublePointAllocator { }
    internal partial struct DoublePointAllocator2 { }
    internal partial struct EdgeAllocator { }
    internal partial struct ElementComparer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct IntPointAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct IntPointVectorBase2 { }
    internal partial struct IntTupleHolder { }
    internal partial struct IntersectNodeVector { }
    internal partial struct IteratorAxh { }
    internal partial struct JoinVector { }
    internal partial struct LinkAllocator { }
    internal partial struct LinkNode { }
    internal partial struct LinkTag { }
    internal partial struct ListAxa { }
    internal partial struct ListBbr { }
    internal partial struct LocalMinimumVector { }
    internal partial struct NodeApv { }
    internal partial struct NodeAwz { }
    internal partial struct NodeAzt { }
    internal partial struct NodeBbg { }
    internal partial struct OutRecVector { }
    internal partial struct PointAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct PointerTarget { }
    internal partial struct PolyNodePointerAllocator { }
    internal partial struct PolyNodeVectorMeta2 { }
    internal partial struct Record16Slot041 { }
    internal partial struct Record24Slot056 { }
    internal partial struct Record24Slot080 { }
    internal partial struct Record24Slot081 { }
    internal partial struct Record24Slot095 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot113 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot119 { }
    internal partial struct Record8Slot122 { }
    internal partial struct Record8Slot123 { }
    internal partial struct Record8Slot124 { }
    internal partial struct Record8Slot125 { }
    internal partial struct Record8Slot132 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot134 { }
    internal partial struct StatsAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct StatsVector { }
    internal partial struct TEdgeVector { }
    internal partial struct TriangleAllocator { }
    internal partial struct TripleWordBlock { }
    internal partial struct TupleHolder { }
    internal partial struct UnusedTagType { }
    internal partial struct ValueIterator { }
    internal partial struct VectorBase { }
    internal partial struct ViewBdj { }
    internal partial struct _Container_base0 { }
    internal partial struct _Container_base12 { }
    internal partial struct _Exact_args_t { }
    internal partial struct _General_ptr_iterator_tag { }
    internal partial struct _Iterator_base0 { }
    internal partial struct _Iterator_base12 { }
    internal partial struct _Really_trivial_ptr_iterator_tag { }
    internal partial struct _Trivially_copyable_ptr_iterator_tag { }
    internal partial struct _Unused_parameter { }
    internal partial struct random_access_iterator_tag { }
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal partial struct tagRECT { }
internal partial struct tagVARIANT { }
