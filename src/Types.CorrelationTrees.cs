// Type layouts read by the correlation, tree and geometric predicate functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

namespace ATL
{
    internal partial struct ATLImplementationDetails
    {
        internal partial struct CImageStaticInitializer { }
    }
}
internal partial struct CMFCRestoredTabInfo { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct CORRELATION_ENTRY { }
[StructLayout(LayoutKind.Sequential, Size = 80)] internal partial struct CorrelationMatrix { }
namespace Gdiplus
{
    internal partial struct GpPath { }
    internal partial struct GraphicsPath { }
}
internal partial struct OptimizationSettings { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct _variant_t { }
namespace std
{
    internal partial struct EntryAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct EntryVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct InsertResult { }
    internal partial struct IteratorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct MaterialSet { }
    internal partial struct NodeAllocator { }
    internal partial struct NodeBase { }
    internal partial struct NodeContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct NodeHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct NodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct NodeIteratorBase { }
    internal partial struct NodeList { }
    internal partial struct NodeTreeBase { }
    internal partial struct NodeTreeContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot002 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot045 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot046 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot099 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot121 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct RoPointer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct RrPointer { }
    internal partial struct StatsBase { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct TreeBase
    {
        internal partial struct _Copy_tag { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal partial struct TreeNode { }
    internal partial struct ValueNode { }
    internal partial struct forward_iterator_tag { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct tagPOINT { }
