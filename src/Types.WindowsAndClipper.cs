// Type layouts read by the window, colour, unit and Clipper functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

internal partial struct ByteBuffer { }
internal partial struct CBitmap { }
internal partial struct CDataExchange { }
internal partial struct CDialog { }
internal partial struct CDlgTemplateBuilder { }
internal partial struct CToolBar { }
namespace ClipperLib
{
    internal partial struct IntRect { }
    /// <summary>
    /// Fill rules with values 0 to 3 in declaration order, naming Clipper's test for which regions
    /// count as inside from their winding number: even-odd takes odd counts, non-zero any non-zero
    /// count, positive counts above zero and negative counts below zero. For example, a point
    /// covered by two overlapping polygons of the same orientation has winding number 2, so
    /// even-odd leaves it out while non-zero and positive keep it.
    /// </summary>
    internal enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative }
}
namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal partial struct Color { }
    internal partial struct GpGraphics { }
    internal partial struct Graphics { }
    internal partial struct Pen { }
}
internal partial struct IFileDialog { }
internal partial struct IShellItem { }
internal partial struct ItemLimits { }
internal partial struct OptionSet { }
internal partial struct RFC_GDIAssist { }
internal partial struct RFC_GDISymbol { }
internal partial struct RFC_GDISymbolHitTest { }
internal partial struct RFC_GDISymbolSettings { }
internal partial struct RFC_GDISymbol_DynamicLoad { }
internal partial struct RFC_GDISymbol_Load { }
internal partial struct RFC_GDISymbol_Pin { }
internal partial struct RFC_OptionContext { }
internal partial struct RFC_Options { }
internal partial struct RFC_Units
{
    /// <summary>
    /// Selects the conversion factor. ConvertWithFactor multiplies by its one factor only for
    /// values 3 to 7. ConvertWithFactors uses f2 for 1, f3 to f7 for 3 to 7 and f1 for 8, and any
    /// other value (0 or 2, for example) keeps the metric value. So with a value of 8,
    /// ConvertWithFactor returns 10 MPa unchanged, while ConvertWithFactors returns 10 times f1.
    /// </summary>
    internal int unit_system;
}
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct DoublePointVector { }
    internal partial struct IntersectNodeAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct PointerVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct PolyNodeVector { }
    internal partial struct PolygonIteratorCopy { }
    internal partial struct Record24Slot047 { }
    internal partial struct Record24Slot049 { }
    internal partial struct Record24Slot077 { }
    internal partial struct Record8Slot102 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal partial struct StdBuffer { }
    internal partial struct az
    {
        internal partial struct Slots
        {
            internal partial struct WordToken { }
        }
    }
    internal partial struct bf
    {
        internal partial struct Slots
        {
            internal partial struct WordTicket { }
        }
    }
    internal partial struct bg
    {
        internal partial struct Slots
        {
            internal partial struct WordBadge { }
        }
    }
    internal partial struct bk
    {
        internal partial struct Slots
        {
            internal partial struct WordStub { }
        }
    }
}
