/*
 * Tests for rectangle arithmetic, drawing-object creation and handle release, reading a bounded
 * number from window text, input and window defaults, the process current directory, and fixed
 * option and limit values. Window text is supplied through Module1.windowTexts, keyed by the
 * handle value. The directory test restores the starting directory in finally, so a failed
 * assertion still leaves it as it was.
 */
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class DrawingAndWindowTests
{
    [Fact]
    public void RectanglesAreSetInflatedAndOffset()
    {
        CRect rect;
        // The rectangle is read as four ints: left, top, right and bottom.
        int* r = (int*)&rect;
        Module1.SetRectangle(&rect, 10, 20, 30, 40);
        Module1.InflateRectangle(&rect, 2, 3);
        // Inflating by 2 and 3 moves every edge inward: 10 + 2, 20 + 3, 30 − 2, 40 − 3.
        Assert.Equal(new[] { 12, 23, 28, 37 }, new[] { r[0], r[1], r[2], r[3] });
        Module1.OffsetRectangle(&rect, -12, 1);
        // The offset moves both sides together: 12 − 12 = 0 and 28 − 12 = 16, 23 + 1 = 24 and 37 +
        // 1 = 38.
        Assert.Equal(new[] { 0, 24, 16, 38 }, new[] { r[0], r[1], r[2], r[3] });
        Assert.True(Module1.AsNativeRect(&rect) == (tagRECT*)&rect);
    }

    [Fact]
    public void DrawingObjectsGetAndGiveBackHandles()
    {
        // One zeroed 16-byte block is reused as pen, font and bitmap in turn, and each create call
        // is expected to return 1.
        CGdiObject* gdi = (CGdiObject*)NativeMemory.AllocZeroed(16);
        Assert.Equal(1, Module1.CreatePenObject((CPen*)gdi, 0, 1, 0xFF));
        Assert.True(gdi->m_hObject != null);
        sbyte* face = stackalloc sbyte[6] { 65, 114, 105, 97, 108, 0 };
        Assert.Equal(1, Module1.CreateFontObject((CFont*)gdi, 12, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0, face));
        Assert.Equal(1, Module1.LoadBitmapResource((CBitmap*)gdi, 0x10065));

        // A one-slot block holds the pen handle in its first field.
        long* gdiplusPen = stackalloc long[1] { (long)gdi->m_hObject };
        Module1.DeletePenHandle((Gdiplus.Pen*)gdiplusPen);
        long* handle = stackalloc long[1];
        Gdiplus.Graphics* graphics = (Gdiplus.Graphics*)handle;
        Module1.SetGraphicsHandle(graphics, (Gdiplus.GpGraphics*)0x20);
        // The handle is stored in the first 8 bytes of the graphics object.
        Assert.Equal(0x20L, *(long*)graphics);
        Module1.DeleteGraphicsHandle(graphics);
    }

    [Fact]
    public void WindowValueIsReadAndCheckedAgainstItsRange()
    {
        CWnd window = new CWnd { m_hWnd = (void*)0x5150 };
        double d = -1;
        Module1.windowTexts[0x5150] = " 2.5 ";
        // The surrounding spaces are skipped, and 2.5 equal to the upper bound is accepted.
        Assert.True(Module1.TryGetValueInRange(&window, &d, 0.0, 2.5));
        Assert.Equal(2.5, d);
        Assert.False(Module1.TryGetValueInRange(&window, &d, 3.0, 4.0));
        Module1.windowTexts[0x5150] = "abc";
        d = 9;
        // Text that does not parse returns false and leaves d at 9.
        Assert.False(Module1.TryGetValueInRange(&window, &d, 0.0, 10.0));
        Assert.Equal(9.0, d);
    }

    [Fact]
    public void InputWindowsAndDirectories()
    {
        Assert.False(Module1.IsMouseButtonPressed());
        Assert.Equal(5, Module1.GetShowCommand(true));
        Assert.Equal(0, Module1.GetShowCommand(false));
        Assert.Equal(1, Module1.LoadToolBarResource((CToolBar*)null, 128u));
        Assert.Equal(1, Module1.CreateDialogFromResource((CDialog*)null, 129u, null));

        string before = Directory.GetCurrentDirectory();
        // The trailing slash is trimmed so the path matches what the current-directory query
        // returns.
        string target = Path.GetTempPath().TrimEnd('/');
        sbyte* path = (sbyte*)Marshal.StringToHGlobalAnsi(target);
        try
        {
            Assert.Equal(1, Module1.SetCurrentDirectory(path));
            sbyte* buffer = stackalloc sbyte[512];
            uint length = Module1.GetCurrentDirectory(512, buffer);
            Assert.Equal(Directory.GetCurrentDirectory(), new string(buffer));
            // A 2-byte buffer is too small, and the call returns the length plus one for the
            // terminator.
            Assert.Equal(length + 1, Module1.GetCurrentDirectory(2, buffer));
            sbyte* missing = (sbyte*)Marshal.StringToHGlobalAnsi(target + "/no-such-folder-here");
            Assert.Equal(0, Module1.SetCurrentDirectory(missing));
        }
        finally
        {
            Directory.SetCurrentDirectory(before);
        }
    }

    [Fact]
    public void OptionSymbolAndLimitDefaults()
    {
        Assert.Equal(19, Module1.GetOptionCount(null));
        // Index 19 is accepted even though the count is 19, and −1 is rejected.
        Assert.True(Module1.IsValidOptionIndex(null, 19));
        Assert.False(Module1.IsValidOptionIndex(null, -1));
        Assert.False(Module1.ValidateOptions(null, null));
        Assert.Equal(10, Module1.GetPrimaryLimit(null));
        Assert.Equal(9, Module1.GetSecondaryLimit(null));
        // The first field of the runtime class points to its narrow class name.
        Assert.Equal("RFC_GDISymbol", Marshal.PtrToStringAnsi(*(System.IntPtr*)Module1.GetRuntimeClass3()));
        long* builder = stackalloc long[1] { (long)NativeMemory.Alloc(64) };
        Module1.DisposeTemplateBuilder((CDlgTemplateBuilder*)builder);
    }
}
