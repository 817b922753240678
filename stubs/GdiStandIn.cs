// Stand-in for gdi32's brushes, fonts and device capabilities, and MFC's CGdiObject handle map (Attach, FromHandle): handles with no drawing behind them.
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>The stand-in device's resolution (LOGPIXELSX and LOGPIXELSY).</summary>
    internal static int StandInPixelsPerInch = 96;

    private static readonly Dictionary<long, long> gdiHandleMap = new Dictionary<long, long>();

    internal static void* CreateSolidBrush(uint color)
    {
        return NewGdiHandle();
    }

    /// <summary>Hatch styles run from HS_HORIZONTAL 0 to HS_DIAGCROSS 5; others fail with null.</summary>
    internal static void* CreateHatchBrush(int iHatch, uint color)
    {
        return iHatch < 0 || iHatch > 5 ? null : NewGdiHandle();
    }

    internal static void* CreateFontIndirectA(tagLOGFONTA* lplf)
    {
        return lplf == null ? null : NewGdiHandle();
    }

    /// <summary>CDC::GetDeviceCaps: LOGPIXELSX (88) and LOGPIXELSY (90); 0 for the rest.</summary>
    internal static int GetDeviceCaps(CDC* dc, int index)
    {
        return index == 88 || index == 90 ? StandInPixelsPerInch : 0;
    }

    /// <summary>CGdiObject::Attach: m_hObject at offset 8, entered in the handle map; 0 for null.</summary>
    internal static int AttachGdiHandle(CGdiObject* obj, void* handle)
    {
        if (handle == null) return 0;
        *(void**)((byte*)obj + 8) = handle;
        gdiHandleMap[(long)handle] = (long)obj;
        return 1;
    }

    /// <summary>CGdiObject::FromHandle: the attached object, else a new temporary one wrapping the handle.</summary>
    internal static CGdiObject* FromGdiHandle(void* handle)
    {
        if (handle == null) return null;
        if (!gdiHandleMap.TryGetValue((long)handle, out long obj))
        {
            obj = (long)NativeMemory.AllocZeroed(16);
            AttachGdiHandle((CGdiObject*)obj, handle);
        }
        return (CGdiObject*)obj;
    }
}
