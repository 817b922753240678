// Stand-in for GDI and GDI+ object creation and deletion, a renderer's work: each creation hands
// out a new handle and each deletion takes a live one back. Nothing is drawn.
using System.Collections.Generic;

internal unsafe partial struct CGdiObject
{
    private void* vfptr;
    internal void* m_hObject;
}

internal unsafe partial class Module1
{
    private static readonly HashSet<long> liveGdiHandles = new HashSet<long>();
    private static long lastGdiHandle = 0x1000;

    private static void* NewGdiHandle()
    {
        lock (liveGdiHandles)
        {
            lastGdiHandle += 4;
            liveGdiHandles.Add(lastGdiHandle);
            return (void*)lastGdiHandle;
        }
    }

    private static bool ReleaseGdiHandle(long handle)
    {
        lock (liveGdiHandles)
        {
            return liveGdiHandles.Remove(handle);
        }
    }

    internal static void* CreatePen(int iStyle, int cWidth, uint color) => NewGdiHandle();

    internal static void* CreateFontA(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, byte bItalic, byte bUnderline, byte bStrikeOut, byte iCharSet, byte iOutPrecision, byte iClipPrecision, byte iQuality, byte iPitchAndFamily, sbyte* pszFaceName) => NewGdiHandle();

    internal static void* LoadBitmapW(void* hInstance, long lpBitmapName) => hInstance == null ? null : NewGdiHandle();

    /// <summary>GDI+: 0 (Ok) for a live pen, 2 (InvalidParameter) otherwise.</summary>
    internal static int GdipDeletePen(long pen) => ReleaseGdiHandle(pen) ? 0 : 2;

    internal static int GdipDeleteGraphics(long graphics) => ReleaseGdiHandle(graphics) ? 0 : 2;

    internal static int AttachGdiObject(CGdiObject* a, void* hObject)
    {
        return AttachGdiHandle(a, hObject);
    }
}
