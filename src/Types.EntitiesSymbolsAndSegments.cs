// Type layouts read by the entity, file section, symbol and segment functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

namespace ATL
{
    internal partial struct COleDateTime { }
    internal partial struct CTime { }
}
internal partial struct AbfContainer { }
internal partial struct BCClipper { }
internal partial struct BlockBase { }
internal partial struct BlockContainer { }
internal partial struct BlockContainerBase { }
internal partial struct CBrush { }
internal partial struct CDC { }
internal partial struct CException { }
internal partial struct CLine { }
internal partial struct CMenu { }
internal partial struct CPolyLine { }
internal partial struct CREGSelectionContext3D { }
internal partial struct CRandomNumber { }
internal partial struct CView { }
internal partial struct DPoint3D { }
internal partial struct DPolyline3D { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal partial struct DRect { }
internal partial struct EntryTable { }
internal partial struct HPEN__ { }
internal partial struct HWND__ { }
internal partial struct IntPointerWrapper { }
internal partial struct KeyedTable { }
internal partial struct OptionList { }
internal partial struct OptionListHolder { }
internal partial struct Point3DAllocator { }
internal partial struct Point3DAllocatorTraits { }
internal partial struct Point3DVector { }
internal partial struct Point3DVectorTraits { }
internal partial struct PointList { }
internal partial struct PointListHolder { }
internal partial struct PointerWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 144)] internal partial struct QuadNode { }
internal partial struct QuadTree { }
internal partial struct RFC_FileExtractString { }
internal partial struct RFC_FileReader { }
internal partial struct RFC_FileUnnamedMultiValuesString { }
internal partial struct RFC_GeoRuleFnParams { }
internal partial struct RFC_Variant_Array { }
internal partial struct Record24Slot008 { }
internal partial struct Record24Slot057 { }
internal partial struct Record8Slot098 { }
internal partial struct SelfRecord { }
internal partial struct SizedRecord { }
internal partial struct SlotTable { }
internal partial struct VariantList { }
internal partial struct VariantListHolder { }
internal partial struct WordPeg { }
internal partial struct _SECURITY_ATTRIBUTES { }
internal partial struct eRFC_SegVertDataGroupLookup { }
internal partial struct eRFC_Variant_Lookup { }
namespace std
{
    internal partial struct ClipRegion { }
    internal partial struct PointIterator { }
    internal partial struct PointerHolder { }
    internal partial struct PointerSequenceBase2 { }
    internal partial struct PolyNodeVectorBase { }
    internal partial struct PolygonRegionVector { }
    internal partial struct Record24Slot022 { }
    internal partial struct Record24Slot084 { }
    internal partial struct Record24Slot092 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot112 { }
    internal partial struct Record8Slot115 { }
    internal partial struct SegmentAllocator { }
    internal partial struct SegmentBufferView { }
    internal partial struct SegmentIterator { }
    internal partial struct SegmentVector { }
}
internal partial struct tagLOGFONTA { }
