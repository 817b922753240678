// Type layouts read by Module1.8. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

namespace ATL
{
    internal partial struct ATLImplementationDetails
    {
        internal partial struct CImageStaticInitializer { }
    }
}
internal partial struct CMFCRestoredTabInfo { }
internal partial struct CORRELATION_ENTRY { }
internal partial struct CorrelationMatrix { }
namespace Gdiplus
{
    internal partial struct GpPath { }
    internal partial struct GraphicsPath { }
}
internal partial struct OptimizationSettings { }
internal partial struct _variant_t { }
namespace std
{
    internal partial struct EntryAllocator { }
    internal partial struct EntryVector { }
    internal partial struct InsertResult { }
    internal partial struct IteratorBase { }
    internal partial struct MaterialSet { }
    internal partial struct NodeAllocator { }
    internal partial struct NodeBase { }
    internal partial struct NodeContainer { }
    internal partial struct NodeHandle { }
    internal partial struct NodeIterator { }
    internal partial struct NodeIteratorBase { }
    internal partial struct NodeList { }
    internal partial struct NodeTreeBase { }
    internal partial struct NodeTreeContainer { }
    internal partial struct Record24Slot002 { }
    internal partial struct Record24Slot045 { }
    internal partial struct Record24Slot046 { }
    internal partial struct Record8Slot099 { }
    internal partial struct Record8Slot121 { }
    internal partial struct RoPointer { }
    internal partial struct RrPointer { }
    internal partial struct StatsBase { }
    internal partial struct TreeBase
    {
        internal partial struct _Copy_tag { }
    }
    internal partial struct TreeNode { }
    internal partial struct ValueNode { }
    internal partial struct forward_iterator_tag { }
}
internal partial struct tagPOINT { }
