/*
 * Packs and unpacks 32-bit colour values and converts them to greyscale, blends, inverts and maps
 * them to and from HSL, with red in the low byte, green next and blue in bits 16-23. It also
 * converts lengths and engineering quantities with fixed factors, and rounds values to a chosen
 * number of decimal places. Many members are thin wrappers: they reinterpret a pointer, mask a
 * resource ID, or forward to another member of this partial class. The wrappers over the
 * polygon-clipping containers read the first 8 bytes of each container or iterator as the address
 * of its element storage, then index it by a fixed element size.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// SM_SWAPBUTTON, VK_LBUTTON and VK_RBUTTON are the Windows values passed to GetSystemMetrics
    /// and GetAsyncKeyState, and SW_HIDE and SW_SHOW are the two results of GetShowCommand.
    /// </summary>
    private const int SM_SWAPBUTTON = 23;
    private const int VK_LBUTTON = 1;
    private const int VK_RBUTTON = 2;
    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;

    /// <summary>
    /// Length unit codes that ConvertUnits reads for both its input and its output argument; only
    /// mm, cm and in have conversions when used as the input.
    /// </summary>
    private const int UnitsMm = 0;
    private const int UnitsCm = 1;
    private const int UnitsIn = 2;
    private const int UnitsM = 3;
    private const int UnitsFt = 4;

    /// <summary>
    /// GetSystemMetrics(SM_SWAPBUTTON) is nonzero when the user has swapped the mouse buttons, so
    /// the test moves to VK_RBUTTON and checks whichever button acts as primary. GetAsyncKeyState
    /// sets the sign bit of its short result while the key is down, which is why the result is
    /// compared with zero.
    /// </summary>
    internal static bool IsMouseButtonPressed()
    {
        return GetAsyncKeyState((GetSystemMetrics(SM_SWAPBUTTON) == 0) ? VK_LBUTTON : VK_RBUTTON) < 0;
    }
    
    internal static int GetShowCommand(bool show_window)
    {
        return show_window ? SW_SHOW : SW_HIDE;
    }
    
    /// <summary>
    /// The value is read through the two-argument overload first, and a failed read returns false
    /// before any range check. Both bounds are inclusive, so with min 0 and max 10 the values 0 and
    /// 10 both pass. When the read succeeds but the value is out of range, the value stays in *d
    /// and false is returned.
    /// </summary>
    internal static bool TryGetValueInRange(CWnd* pWnd, double* d, double min_value, double max_value)
    {
        if (TryGetValueInRange(pWnd, d))
        {
            double value = *d;
            if (!(value < min_value) && !(value > max_value))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
    
    /// <summary>
    /// Treats the first 8 bytes of the builder as its native handle and passes that value to
    /// ReleaseTemplateBuilder; the struct itself is not cleared afterwards.
    /// </summary>
    internal static void DisposeTemplateBuilder(CDlgTemplateBuilder* a)
    {
        ReleaseTemplateBuilder(*(long*)a);
    }
    
    /// <summary>
    /// Calls EraseText with 0 as the start and -1 as the last argument, the same pattern that
    /// ClearByteBuffer uses with EraseBytes.
    /// </summary>
    internal static void ClearTextBuffer(TextBuffer* a)
    {
        EraseText(a, 0L, -1L);
    }
    
    /// <summary>
    /// Reinterprets the interface pointer-to-pointer as void** without changing the address.
    /// </summary>
    internal static void** CastFileDialogToVoidPointers(IFileDialog** pp)
    {
        return (void**)pp;
    }
    
    /// <summary>
    /// Forwards to the ANSI entry point, so lpPathName is a byte string, not UTF-16.
    /// </summary>
    internal static int SetCurrentDirectory(sbyte* lpPathName)
    {
        return SetCurrentDirectoryA(lpPathName);
    }
    
    /// <summary>
    /// Passes the buffer length and buffer unchanged to GetCurrentDirectoryA and returns its result
    /// as is.
    /// </summary>
    internal static uint GetCurrentDirectory(uint nBufferLength, sbyte* lpBuffer)
    {
        return GetCurrentDirectoryA(nBufferLength, lpBuffer);
    }
    
    /// <summary>
    /// Same reinterpretation as CastFileDialogToVoidPointers, for IShellItem.
    /// </summary>
    internal static void** CastShellItemToVoidPointers(IShellItem** pp)
    {
        return (void**)pp;
    }
    
    /// <summary>
    /// The ID is masked to its low 16 bits and widened to long, so 0x12345 becomes 0x2345. That one
    /// value is both the lookup key for AfxFindResourceHandle and the resource name for
    /// LoadBitmapW. The loaded bitmap handle is attached to the CBitmap through AttachGdiObject,
    /// and that call's result is returned.
    /// </summary>
    internal static int LoadBitmapResource(CBitmap* a, uint nIDResource)
    {
        long ptr = (long)((nIDResource & 0xFFFF) & 0xFFFF);
        return AttachGdiObject((CGdiObject*)a, LoadBitmapW(AfxFindResourceHandle(ptr, 2L), ptr));
    }
    
    /// <summary>
    /// Masks the ID to 16 bits and casts it to ulong. The ulong argument selects the other overload
    /// rather than this uint one, so the call does not recurse.
    /// </summary>
    internal static int LoadToolBarResource(CToolBar* a, uint nIDResource)
    {
        return LoadToolBarResource(a, (ulong)(nIDResource & 0xFFFF));
    }
    
    internal static void DoEmptyDataExchange(CWnd* a, CDataExchange* pDX)
    {
    }
    
    /// <summary>
    /// Same 16-bit masking and ulong cast as LoadToolBarResource, which sends the call to the
    /// overload that takes a ulong template ID.
    /// </summary>
    internal static int CreateDialogFromResource(CDialog* a, uint nIDTemplate, CWnd* pParentWnd)
    {
        return CreateDialogFromResource(a, (ulong)(nIDTemplate & 0xFFFF), pParentWnd);
    }
    
    /// <summary>
    /// The CRect is reinterpreted in place as a tagRECT, so OffsetRect moves the caller's rectangle
    /// directly.
    /// </summary>
    internal static void OffsetRectangle(CRect* a, int x, int y)
    {
        OffsetRect((tagRECT*)a, x, y);
    }
    
    /// <summary>
    /// Returns the same address, so a write through either pointer changes the one rectangle.
    /// </summary>
    internal static tagRECT* AsNativeRect(CRect* a)
    {
        return (tagRECT*)a;
    }
    
    /// <summary>
    /// Weights the green byte by 0.59, the low byte by 0.3 and bits 16-23 by 0.11, then copies the
    /// single luminance byte into all three channel positions and leaves the top byte zero.
    /// </summary>
    internal static uint ToGrayscale(uint color_to_grayscale)
    {
        // The byte cast truncates rather than rounds. For 0x0000FF, 255 × 0.3 = 76.5 truncates to
        // 76 (0x4C), giving 0x4C4C4C.
        byte luminance = (byte)(((byte)((ushort)(color_to_grayscale) >> 8))*0.59 + ((byte)(color_to_grayscale) * 0.3 + ((byte)(color_to_grayscale >> 16)*0.11)));
        return ((((uint)(luminance) << 8) | ((uint)(luminance) << 0x10)) | luminance);
    }
    
    /// <summary>
    /// Moves each channel from crFrom toward crTo by Percent hundredths, so 0 gives crFrom's
    /// channels and 100 gives crTo's. Integer division truncates toward zero: 0 to 255 at 50% gives
    /// 255 × 50 / 100 = 127, and 255 to 0 at 50% gives -127 + 255 = 128. The top byte of the result
    /// is zero.
    /// </summary>
    internal static uint BlendColors(uint crFrom, uint crTo, int Percent)
    {
        int r1 = (byte)(crFrom);
        int g1 = (byte)((ushort)(crFrom) >> 8);
        int b1 = (byte)(crFrom >> 16);
        int r2 = (byte)(crTo);
        int g2 = (byte)((ushort)(crTo) >> 8);
        int b2 = (byte)(crTo >> 16);
        r2 = (byte)((r2-r1)*Percent/100+r1);
        g2 = (byte)((g2-g1)*Percent/100+g1);
        b2 = (byte)((b2-b1)*Percent/100+b1);
        // Channels are repacked in the same byte positions they were read from.
        return (((uint)((byte)(g2)) << 8) | ((uint)((byte)(b2)) << 0x10)) | ((byte)(r2));
    }
    
    /// <summary>
    /// Replaces each of the three low bytes with 255 minus itself and drops the top byte, so
    /// 0x00102030 becomes 0x00EFDFCF.
    /// </summary>
    internal static uint InvertColor(uint input_color)
    {
        uint adjusted = (((uint)((byte)(255 - (byte)((ushort)(input_color) >> 8)))) << 8);
        adjusted |= (((uint)((byte)(255 - (byte)(input_color >> 16)))) << 16);
        return adjusted | ((byte)(255 - ((byte)(input_color))));
    }
    
    /// <summary>
    /// Scales the channels to 0-1, takes lightness as the midpoint of the largest and smallest
    /// channel, divides chroma by (M+m) or (2-M-m) depending on lightness for saturation, and
    /// returns hue in a 0-1 cycle. Only *l is written on every call. *s is written only when l &gt;
    /// 0 and *h only when chroma &gt; 0, so callers need to preset both for black and greys.
    /// </summary>
    internal static void RgbToHsl(uint clr, double* h, double* s, double* l)
    {
        double r = (double)((byte)clr)/255;
        double g = (double)((byte)((ushort)(clr) >> 8))/255;
        double b = (double)((byte)(clr >> 16))/255;
        double M = Math.Max(r, Math.Max(g, b));
        double m = Math.Min(r, Math.Min(g, b));
        double l_local = (M+m)/2;
        * l = l_local;
        // Black (l = 0) returns here with *s and *h left as the caller set them.
        if (l_local > 0.0)
        {
            double d = M - m;  // chroma
            * s = d;
            // Greys have zero chroma, so *s keeps the 0 set above and *h is left untouched.
            if (d > 0.0)
            {
                // Calculate saturation
                * s = d/((l_local <= 0.5) ? (M+m) : (2-M-m));
                double r2 = (M-r)/d;
                double g2 = (M-g)/d;
                double b2 = (M-b)/d;
                // Pure red 0x0000FF gives M = 1, m = 0, d = 1 and s = 1. It takes the r == M
                // branch with g == m, so h = 5 + b2 = 5 + 1 = 6, and 6 / 6 = 1.0, which the check
                // below wraps to 0.
                if (r == M)
                {
                    * h = ((g == m) ? (5.0+b2) : (1.0-g2));
                }
                else if (g == M)
                {
                    * h = ((b == m) ? (1.0+r2) : (3.0-b2));
                }
                else
                {
                    * h = ((r == m) ? (3.0+g2) : (5.0-r2));
                }
                * h = (* h/6);
                // Wrapping 1.0 to 0 keeps the hue in [0, 1), the same cycle HslToRgb expects.
                if (* h == 1.0)
                {
                    * h = 0;
                }
            }
        }
    }
    
    /// <summary>
    /// Returns step i of num_contours between the two colours: each byte moves by (to - from) /
    /// num_contours × i, truncated toward zero, and i = 0 gives from unchanged. Each of the three
    /// bytes goes through the same steps, so the b, g and r names do not affect the result.
    /// </summary>
    internal static uint InterpolateColor(uint from, uint to, int i, int num_contours)
    {
        // //note: the cast for the middle set of parenthesis is critical!
        uint b = ((uint)((byte)from));
        uint g = ((uint)((byte)((ushort)(from) >> 8)));
        uint r = ((uint)((byte)(from >> 16)));
        double steps = num_contours;
        double step = i;
        // Masking and the final byte cast let negative steps work modulo 256. From 200 to 100 with
        // i = 1 and 4 contours, -100 / 4 = -25 becomes 231 after & 0xFF, and 231 + 200 = 431 wraps
        // to 175, which is 200 - 25.
        return ((uint)(byte)(((uint)(int)(((int)((byte)((ushort)(to) >> 8)) - (int)g) / steps * step) & 0xFFu) + g) << 8) | ((uint)(byte)(((uint)(int)(((int)((byte)(to >> 16)) - (int)r) / steps * step) & 0xFFu) + r) << 0x10) | (uint)(byte)(((uint)(int)(((int)((byte)to) - (int)b) / steps * step) & 0xFFu) + b);
    }
    
    /// <summary>
    /// Forwards with the direction flag false; InterpolateColorReversed differs only in passing
    /// true.
    /// </summary>
    internal static uint InterpolateColorLinear(uint from, uint to, int i, int num_contours)
    {
        return InterpolateColorWithDirection(from, to, i, num_contours, false);
    }
    
    internal static uint InterpolateColorReversed(uint from, uint to, int i, int num_contours)
    {
        return InterpolateColorWithDirection(from, to, i, num_contours, true);
    }
    
    /// <summary>
    /// Inverts RgbToHsl. m2 is the larger channel value, m1 = 2l - m2 the smaller, and hue × 6
    /// picks one of six sectors in which one channel ramps between m1 and m2. For example h = 0, s
    /// = 1 and l = 0.5 give m2 = 1 and m1 = 0, and sector 0 yields r = 1, g = 0, b = 0, packed as
    /// 0x0000FF.
    /// </summary>
    internal static uint HslToRgb(double h, double sl, double l)
    {
        //           `http://en.wikipedia.org/wiki/HSL_and_HSV'
        //           NOTE that 'hue' as calculated here and as passed into this function
        //           is in a cycle of 1.0.  The typical 0-360 mapping is down to 0-1.
        if (h == 1.0)
        {
            h = 0.0;
        }
        double r = 0.0;
        double g = 0.0;
        double b = 0.0;
        double m2 = ((l <= 0.5)) ? ((sl+1.0)*l) : (sl+l-sl*l);
        // An m2 of zero or below, as with l = 0, yields black.
        if (m2 <= 0.0)
        {
            r = 0.0;
            g = 0.0;
            b = 0.0;
        }
        else
        {
            double m1 = l+l-m2;
            h = h * 6.0;
            // The sector is the integer part of h × 6. A hue outside [0, 1) gives a sector with no
            // case, which leaves all three channels at 0.
            int sector = (int)(h);
            switch (sector)
            {
                case 0:
                {
                    r = m2;
                    g = m1+(m2-m1)*(h);
                    b = m1;
                    break;
                }
                case 1:
                {
                    r = m2-(m2-m1)*(h-1);
                    g = m2;
                    b = m1;
                    break;
                }
                case 2:
                {
                    r = m1;
                    g = m2;
                    b = m1+(m2-m1)*(h-2);
                    break;
                }
                case 3:
                {
                    r = m1;
                    g = m2 - (m2-m1)*(h-3);
                    b = m2;
                    break;
                }
                case 4:
                {
                    r = m1+(m2-m1)*(h-4);
                    g = m1;
                    b = m2;
                    break;
                }
                case 5:
                {
                    r = m2;
                    g = m1;
                    b = m2-(m2-m1)*(h-5);
                    break;
                }
            }
        }
        // The uint casts below truncate rather than round, so 0.5 × 255 = 127.5 becomes 127.
        r = (r*255);
        g = (g*255);
        b = (b*255);
        return ((((uint)(g)) & 0xFF) << 8) | ((((uint)(b)) & 0xFF) << 0x10) | (((uint)(r)) & 0xFF);
    }
    
    /// <summary>
    /// Writes the Color as one 32-bit ARGB word with alpha 0xFF. It moves the low byte into bits
    /// 16-23 and bits 16-23 into the low byte, and leaves green in place, so 0x000000FF becomes
    /// 0xFFFF0000.
    /// </summary>
    internal static void SetColorFromRgb(Gdiplus.Color* a, uint rgb)
    {
        *(uint*)a = 0xFF000000u | ((uint)((byte)rgb) << 16) | ((uint)((byte)((ushort)(rgb) >> 8)) << 8) | (byte)(rgb >> 16);
    }
    
    /// <summary>
    /// Sets alpha to 0xFF and all channels to zero, and returns a so the call can be chained.
    /// </summary>
    internal static Gdiplus.Color* ResetColorToBlack(Gdiplus.Color* a)
    {
        *(uint*)a = 0xFF000000u;
        return a;
    }
    
    /// <summary>
    /// Passes the first 8 bytes of the Pen to GdipDeletePen as the native pen pointer; the field is
    /// not cleared, so a second call would pass the same value again.
    /// </summary>
    internal static void DeletePenHandle(Gdiplus.Pen* a)
    {
        GdipDeletePen(*(long*)a);
    }
    
    /// <summary>
    /// Reads the Color's first four bytes as the ARGB word, the same layout that SetColorFromRgb
    /// and SetColorArgb write.
    /// </summary>
    internal static uint GetColorArgb(Gdiplus.Color* a)
    {
        return (uint)(*(int*)a);
    }
    
    /// <summary>
    /// Each OR is followed by an 8-bit shift, which puts alpha in bits 24-31, then r, g and b;
    /// (0xFF, 0x01, 0x02, 0x03) gives 0xFF010203.
    /// </summary>
    internal static uint MakeArgb(byte a, byte r, byte g, byte b)
    {
        return ((((uint)(a) << 8) | (uint)(r)) << 8 | (uint)(g)) << 8 | (uint)(b);
    }
    
    /// <summary>
    /// Uses the same packing as MakeArgb and stores the word in the Color's first four bytes.
    /// </summary>
    internal static Gdiplus.Color* SetColorArgb(Gdiplus.Color* c, byte a, byte r, byte g, byte b)
    {
        *(uint*)c = (((((uint)(a) << 8) | (uint)(r)) << 8) | (uint)(g)) << 8 | (uint)(b);
        return c;
    }

    /// <summary>
    /// Like DeletePenHandle, passes the first 8 bytes as the native graphics pointer, here to
    /// GdipDeleteGraphics.
    /// </summary>
    internal static void DeleteGraphicsHandle(Gdiplus.Graphics* a)
    {
        GdipDeleteGraphics(*(long*)a);
    }
    
    /// <summary>
    /// Overwrites the stored pointer without deleting any graphics object already held there;
    /// DeleteGraphicsHandle later releases whatever this stored.
    /// </summary>
    internal static void SetGraphicsHandle(Gdiplus.Graphics* a, Gdiplus.GpGraphics* graphics)
    {
        *(long*)a = (long)graphics;
    }
    
    /// <summary>
    /// Returns the first 4 bytes of the context as an int.
    /// </summary>
    internal static int GetOptionContextValue(RFC_OptionContext* a)
    {
        return *(int*)a;
    }
    
    internal static void ApplyOptions(RFC_Options* a, RFC_OptionContext* pOptionContext)
    {
    }
    
    internal static bool ValidateOptions(RFC_OptionsArray* a, RFC_OptionContext* pOptionContext)
    {
        return false;
    }
    
    /// <summary>
    /// Returns a fixed 19 whatever a points to.
    /// </summary>
    internal static int GetOptionCount(OptionSet* a)
    {
        return 19;
    }
    
    internal static bool IsValidOptionIndex(OptionSet* a, int nIndex)
    {
        // The unsigned cast turns negative indices into large values, so -1 becomes 0xFFFFFFFF and
        // fails; the accepted range is 0 through 19 inclusive.
        return (uint)nIndex <= 19u;
    }
    
    internal static OptionSet* GetOptionSetBase(OptionSet* a)
    {
        return a;
    }
    
    internal static void InitSymbol(RFC_GDISymbol* a, RFC_GDIAssist* pGDIAssist, RFC_GDISymbolSettings* pSettings)
    {
    }
    
    internal static void InitSymbolHitTest(RFC_GDISymbol* a, RFC_GDIAssist* pGDIAssist, RFC_GDISymbolSettings* pSettings, RFC_GDISymbolHitTest* hit_test)
    {
    }
    
    internal static void InitSymbolBounds(RFC_GDISymbol* a, RFC_GDIAssist* pGDIAssist, RFC_GDISymbolSettings* pSettings, CRect* rcMaxBounds)
    {
    }
    
    /// <summary>
    /// Reinterprets the pointer as RFC_GDISymbol_Load and passes it to UnloadSymbol.
    /// </summary>
    internal static void LoadSymbolDynamic(RFC_GDISymbol_DynamicLoad* a)
    {
        UnloadSymbol((RFC_GDISymbol_Load*)a);
    }
    
    internal static void PinSymbolBounds(RFC_GDISymbol_Pin* a, RFC_GDIAssist* pGDIAssist, RFC_GDISymbolSettings* pSettings, CRect* rcMaxBounds)
    {
    }
    
    internal static void PinSymbolHitTest(RFC_GDISymbol_Pin* a, RFC_GDIAssist* pGDIAssist, RFC_GDISymbolSettings* pSettings, RFC_GDISymbolHitTest* hit_test)
    {
    }
    
    /// <summary>
    /// Returns whatever GetSymbolRuntimeClass returns.
    /// </summary>
    internal static CRuntimeClass* GetRuntimeClass3()
    {
        return GetSymbolRuntimeClass();
    }
    
    /// <summary>
    /// Returns a fixed 10, and GetSecondaryLimit a fixed 9, whatever a points to.
    /// </summary>
    internal static int GetPrimaryLimit(ItemLimits* a)
    {
        return 10;
    }
    
    internal static int GetSecondaryLimit(ItemLimits* a)
    {
        return 9;
    }
    
    internal static ItemLimits* AsItemLimitsPointer(ItemLimits* a)
    {
        return a;
    }
    
    /// <summary>
    /// Same call pattern as ClearTextBuffer, here applied to EraseBytes.
    /// </summary>
    internal static void ClearByteBuffer(ByteBuffer* a)
    {
        EraseBytes(a, 0L, -1L);
    }
    
    /// <summary>
    /// Reinterprets the CRect as a tagRECT, so SetRect writes the caller's rectangle in place.
    /// </summary>
    internal static void SetRectangle(CRect* a, int x1, int y1, int x2, int y2)
    {
        SetRect((tagRECT*)a, x1, y1, x2, y2);
    }
    
    /// <summary>
    /// Both amounts are negated before InflateRect, so positive x and y shrink the rectangle:
    /// (0,0,10,10) with 2 and 2 becomes (2,2,8,8).
    /// </summary>
    internal static void InflateRectangle(CRect* a, int x, int y)
    {
        InflateRect((tagRECT*)a, -x, -y);
    }
    
    /// <summary>
    /// Creates the font through the ANSI CreateFontA, so lpszFacename is a byte string. The new
    /// handle is attached to the CFont with AttachGdiObject, and that result is returned.
    /// </summary>
    internal static int CreateFontObject(CFont* a, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, sbyte* lpszFacename)
    {
        return AttachGdiObject((CGdiObject*)a, CreateFontA(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }
    
    /// <summary>
    /// Creates the pen with CreatePen and attaches it to the CPen in the same way, returning
    /// AttachGdiObject's result.
    /// </summary>
    internal static int CreatePenObject(CPen* a, int nPenStyle, int nWidth, uint crColor)
    {
        return AttachGdiObject((CGdiObject*)a, CreatePen(nPenStyle, nWidth, crColor));
    }
    
    /// <summary>
    /// Only the first double of the DPoint changes. It is rounded to the nearest multiple of 1 /
    /// rounding_value with halves going up, so 1.2345 with 100 gives Floor(123.45 + 0.5) / 100 =
    /// 1.23.
    /// </summary>
    internal static void RoundPointValue(DPoint* a, double rounding_value)
    {
        * (double*)a = Math.Floor(*(double*)a * rounding_value + 0.5)/rounding_value;
    }
    
    /// <summary>
    /// Returns true for 5 and below, negatives included, and for 9 and above; only 6, 7 and 8 give
    /// false.
    /// </summary>
    internal static bool IsValidUnitSystem(int unit_system)
    {
        return (unit_system <= 5) || (unit_system > 8);
    }
    
    /// <summary>
    /// Computes π/4 × d², which is π ≈ 3.14159 for a diameter of 2; a is not read.
    /// </summary>
    internal static double CalculateCircleArea(RFC_Units* a, double diameter)
    {
        return (((Math.PI/4)*diameter)*diameter);
    }
    
    /// <summary>
    /// Rounds to num_decimal_places with halves going toward positive infinity because of Floor:
    /// 3.14159 with 2 gives 3.14, and -1.25 with 1 gives Floor(-12.5 + 0.5) / 10 = -1.2. A negative
    /// count returns the value unchanged.
    /// </summary>
    internal static double TrimDecimals(RFC_Units* a, double value_to_trim, int num_decimal_places)
    {
        if (num_decimal_places < 0)
        {
            return value_to_trim;
        }
        double scale = 0.0;
        switch (num_decimal_places)
        {
            case 0:
            {
                scale = 1.0;
                break;
            }
            case 1:
            {
                scale = 10.0;
                break;
            }
            case 2:
            {
                scale = 100.0;
                break;
            }
            case 3:
            {
                scale = 1000.0;
                break;
            }
            case 4:
            {
                scale = 10000.0;
                break;
            }
            case 5:
            {
                scale = 100000.0;
                break;
            }
            case 6:
            {
                scale = 1000000;
                break;
            }
            case 7:
            {
                scale = 10000000;
                break;
            }
            default:
            {
                {
                    if (num_decimal_places == 2)
                    {
                        scale = 100;
                    }
                    else
                    {
                        // Counts above 7 take their scale from Math.Pow, so 8 gives 1e8.
                        scale = Math.Pow(10, num_decimal_places);
                    }
                    break;
                }
            }
        }
        return Math.Floor(scale*value_to_trim + 0.5)/scale;
    }
    
    /// <summary>
    /// The digits kept are num_decimal_places plus the absolute integer part of log10 of the value's
    /// magnitude (none for zero), so both large and small values get extra places. For example,
    /// 1234.5 with 2 gives 3 + 2 = 5 places, and 0.00123 with 2 gives 2 + 2 = 4 places.
    /// </summary>
    internal static double TrimSignificantDigits(RFC_Units* a, double value_to_trim, int num_decimal_places)
    {
        if (num_decimal_places < 0)
        {
            return value_to_trim;
        }
        double scale = 0.0;
        // sufficient decimal places to capture the least significant digit of the value we are trimming
        int num_decimal_places_for_ls_digit = value_to_trim == 0.0 ? 0 : ((int)Math.Log10(Math.Abs(value_to_trim)));
        num_decimal_places_for_ls_digit = ((num_decimal_places_for_ls_digit >= 0) ? (num_decimal_places_for_ls_digit) : (-num_decimal_places_for_ls_digit));
        // sufficient decimal places to round off noise caused by round off errors
        int num_decimal_places_to_use = ((num_decimal_places_for_ls_digit)+num_decimal_places);
        switch (num_decimal_places_to_use)
        {
            case 0:
            {
                scale = 1.0;
                break;
            }
            case 1:
            {
                scale = 10.0;
                break;
            }
            case 2:
            {
                scale = 100.0;
                break;
            }
            case 3:
            {
                scale = 1000.0;
                break;
            }
            case 4:
            {
                scale = 10000.0;
                break;
            }
            case 5:
            {
                scale = 100000.0;
                break;
            }
            case 6:
            {
                scale = 1000000;
                break;
            }
            case 7:
            {
                scale = 10000000;
                break;
            }
            case 8:
            {
                scale = 100000000;
                break;
            }
            case 9:
            {
                scale = 1000000000.0;
                break;
            }
            case 10:
            {
                scale = 10000000000.0;
                break;
            }
            case 11:
            {
                scale = 100000000000.0;
                break;
            }
            case 12:
            {
                scale = 1000000000000.0;
                break;
            }
            default:
            {
                {
                    if (num_decimal_places_to_use == 2)
                    {
                        scale = 100;
                    }
                    else
                    {
                        // Above 12 places the scale comes from Math.Pow, so 15 gives 1e15.
                        scale = Math.Pow(10, num_decimal_places_to_use);
                    }
                    break;
                }
            }
        }
        // Uses the same half-up rounding as TrimDecimals, at the widened number of places.
        return Math.Floor(value_to_trim*scale + 0.5)/scale;
    }
    
    /// <summary>
    /// Each single-factor conversion hands a fixed multiplier to ConvertWithFactor, together with
    /// the unchanged value and place count.
    /// </summary>
    internal static double ConvertMmToInch(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 0.03937007874015748);
    }
    
    /// <summary>
    /// Passes the same multiplier as ConvertMmToInch; ConvertMToFtAlt likewise repeats
    /// ConvertMToFt's multiplier.
    /// </summary>
    internal static double ConvertMmToInchAlt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 0.03937007874015748);
    }
    
    internal static double ConvertMm2ToIn2(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 0.0015500031000062);
    }
    
    internal static double ConvertMToFt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 3.280839895013123);
    }
    
    internal static double ConvertMToFtAlt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 3.280839895013123);
    }
    
    internal static double ConvertFtToM(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 0.3048);
    }
    
    internal static double ConvertM3ToFt3(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 35.31466672148858);
    }
    
    internal static double ConvertM2ToFt2(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 10.76391041670972);
    }
    
    internal static double ConvertWithFactorC(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactor(a, metric_MPA_value, num_decimal_places, 115.86176745895202);
    }
    
    /// <summary>
    /// The seven-factor conversions pass fixed lists to ConvertWithFactors, and each Alt variant
    /// repeats its partner's list. The last six values of the pressure list are the divisors
    /// ConvertToUnitSystem uses for systems 1 and 3 to 7, and the first value matches its system 8.
    /// </summary>
    internal static double ConvertForceKn(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 112.404469408528, 224.808938817056, 224.808938817056, 224808.938817056, 224808.938817056);
    }
    
    internal static double ConvertForceKnAlt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 112.404469408528, 224.808938817056, 224.808938817056, 224808.938817056, 224808.938817056);
    }
    
    internal static double ConvertPressureMpa(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 10.442716917639256, 20.885433835278512, 0.1450377349672119, 20885.433835278513, 145.03773496721192);
    }
    
    internal static double ConvertPressureMpaAlt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 10.442716917639256, 20.885433835278512, 0.1450377349672119, 20885.433835278513, 145.03773496721192);
    }
    
    internal static double ConvertStressMpa(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 3.1829401164964457, 6.365880232992891, 6.365880232992891, 6365.880232992891, 6365.880232992891);
    }
    
    internal static double ConvertMomentKnm(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 34.26088227571934, 68.52176455143868, 68.52176455143868, 68521.76455143868, 68521.76455143868);
    }
    
    internal static double ConvertMomentKnmAlt(RFC_Units* a, double metric_MPA_value, int num_decimal_places)
    {
        return ConvertWithFactors(a, metric_MPA_value, num_decimal_places, 1000.0, 101.97162129779284, 34.26088227571934, 68.52176455143868, 68.52176455143868, 68521.76455143868, 68521.76455143868);
    }
    
    /// <summary>
    /// Subtracting 1 shifts the case labels, so unit_system 1 lands on case 0. System 2 and any
    /// code outside 1-8 return value unchanged. Because the divisors match the pressure factors,
    /// system 5 turns 0.1450377349672119 back into 1.0.
    /// </summary>
    internal static double ConvertToUnitSystem(int unit_system, double value)
    {
        switch (unit_system - 1)
        {
            case 0:
            {
                return value/101.97162129779284;
            }
            case 1:
            {
                return value;
            }
            case 2:
            {
                return value/10.442716917639256;
            }
            case 3:
            {
                return value/20.885433835278512;
            }
            case 4:
            {
                return value/0.1450377349672119;
            }
            case 5:
            {
                return value/20885.433835278513;
            }
            case 6:
            {
                return value/145.03773496721192;
            }
            case 7:
            {
                return value/1000.0;
            }
            default:
            {
                return value;
            }
        }
    }
    
    /// <summary>
    /// Returns val unchanged when the input is m or ft, when the output equals the input, and for
    /// any code not listed. For example, 3 in to cm gives 3 × 25.4 × 0.1 = 7.62, and cm results
    /// reuse the mm factors times 10.
    /// </summary>
    internal static double ConvertUnits(int input_units, int output_units, double val)
    {
        switch (input_units)
        {
            case UnitsMm:
            {
                switch (output_units)
                {
                    case UnitsFt:
                    {
                        return val*0.00328084;
                    }
                    case UnitsM:
                    {
                        return val*0.001;
                    }
                    case UnitsCm:
                    {
                        return val*0.1;
                    }
                    case UnitsIn:
                    {
                        return val*0.0393701;
                    }
                    default:
                    {
                        break;
                    }
                }
                break;
            }
            case UnitsCm:
            {
                switch (output_units)
                {
                    case UnitsFt:
                    {
                        return val*0.00328084*10;
                    }
                    case UnitsM:
                    {
                        return val*0.01;
                    }
                    case UnitsMm:
                    {
                        return val*10.0;
                    }
                    case UnitsIn:
                    {
                        return val*0.0393701*10.0;
                    }
                    default:
                    {
                        break;
                    }
                }
                break;
            }
            case UnitsIn:
            {
                switch (output_units)
                {
                    case UnitsFt:
                    {
                        // Uses a rounded factor, so 12 in comes out as 0.9999996 ft.
                        return val*0.0833333;
                    }
                    case UnitsM:
                    {
                        return val*25.4*0.001;
                    }
                    case UnitsMm:
                    {
                        return val*25.4;
                    }
                    case UnitsCm:
                    {
                        return val*25.4*0.1;
                    }
                    default:
                    {
                        break;
                    }
                }
                break;
            }
            default:
            {
                break;
            }
        }
        return val;
    }
    
    internal static ClipperLib.IntRect* AsIntRectPointer(ClipperLib.IntRect* a)
    {
        return a;
    }
    
    /// <summary>
    /// Compares the first 8 bytes of each LocalMinimum as a long and returns true when the second's
    /// value is smaller, so as a less-than ordering the larger key sorts first.
    /// </summary>
    internal static bool CompareLocalMinima(ClipperLib.LocMinSorter* a, ClipperLib.LocalMinimum* locMin1, ClipperLib.LocalMinimum* locMin2)
    {
        return *(long*)locMin2 < *(long*)locMin1;
    }
    
    /// <summary>
    /// Rounds halves away from zero: 0.5 is added or subtracted before the cast truncates, so 2.5
    /// gives 3 and -2.5 gives -3.
    /// </summary>
    internal static long RoundToLong(double val)
    {
        return ((val < 0.0)) ? ((long)(val - 0.5)) : ((long)(val + 0.5));
    }
    
    internal static long AbsoluteValue(long val)
    {
        return ((val < 0L)) ? (-val) : (val);
    }
    
    internal static void SwapLongs(long* val1, long* val2)
    {
        long tmp = *val1;
        *val1 = *val2;
        *val2 = tmp;
    }
    
    internal static bool IsPolygonOrientationPositive(std.IntPointAllocator* poly)
    {
        // A zero area counts as positive orientation.
        return (PolygonArea(poly) >= 0.0);
    }
    
    /// <summary>
    /// Puts each pair in ascending order first, so endpoints may come in either order. The
    /// comparisons are strict, so segments that only touch do not overlap: [0,5] and [5,9] give
    /// false, while [0,5] and [4,9] give true.
    /// </summary>
    internal static bool SegmentsOverlap(long seg1a, long seg1b, long seg2a, long seg2b)
    {
        if (seg1a > seg1b)
        {
            long tmp = seg1a;
            seg1a = seg1b;
            seg1b = tmp;
        }
        if (seg2a > seg2b)
        {
            long tmp = seg2a;
            seg2a = seg2b;
            seg2b = tmp;
        }
        return (seg1a < seg2b) && (seg2a < seg1b);
    }
    
    internal static void ResetStdContainer(std.StdBuffer* a)
    {
        // Reinterprets the container as a PointerVectorBase and releases it through
        // ReleasePointerBuffer.
        ReleasePointerBuffer((std.PointerVectorBase*)a);
    }
    
    internal static std.StdBuffer* AssignStdContainer(std.StdBuffer* a, std.StdBuffer* other)
    {
        // Copies other into a through AssignPointerBuffer, then returns a so the call can be
        // chained.
        AssignPointerBuffer((std.PointerVectorBase*)a, (std.PointerVectorBase*)other);
        return a;
    }
    
    /// <summary>
    /// Each pair may come in either order. Left becomes the greater of the two lower ends and Right
    /// the lesser of the two upper ends. For a = (10, 2) and b = (5, 20), a is reversed and b
    /// ascending, so Left = 5, Right = 10, and the result is true. Both outputs are written even
    /// when the ranges do not meet, and ranges that only touch (Left == Right) return false.
    /// </summary>
    internal static bool GetOverlapRange(long a1, long a2, long b1, long b2, long* Left, long* Right)
    {
        if (a1 < a2)
        {
            if (b1 < b2)
            {
                long Temp = ((a1 <= b1)) ? (b1) : (a1);
                * Left = Temp;
                long Temp2 = ((a2 >= b2)) ? (b2) : (a2);
                * Right = Temp2;
            }
            else
            {
                long Temp = ((a1 <= b2)) ? (b2) : (a1);
                * Left = Temp;
                long Temp2 = ((a2 >= b1)) ? (b1) : (a2);
                * Right = Temp2;
            }
        }
        else
        {
            if (b1 < b2)
            {
                long Temp = ((a2 <= b1)) ? (b1) : (a2);
                * Left = Temp;
                long Temp2 = ((a1 >= b2)) ? (b2) : (a1);
                * Right = Temp2;
            }
            else
            {
                long Temp = ((a2 <= b2)) ? (b2) : (a2);
                * Left = Temp;
                long Temp2 = ((a1 >= b1)) ? (b1) : (a1);
                * Right = Temp2;
            }
        }
        return (* Left < * Right);
    }


    /// <summary>
    /// Passes the same container as source and destination, so the result replaces the input; the
    /// two OffsetPolygon wrappers below do the same.
    /// </summary>
    internal static void SimplifyPolygons(std.IntPointVectorBase2* polys, ClipperLib.PolyFillType fillType)
    {
        SimplifyPolygons(polys, polys, fillType);
    }

    internal static void OffsetPolygon(std.IntPointAllocator* poly, double distance)
    {
        OffsetPolygon(poly, poly, distance);
    }

    internal static void OffsetPolygons(std.IntPointVectorBase2* polys, double distance)
    {
        OffsetPolygons(polys, polys, distance);
    }

    /// <summary>
    /// The vector's first 8 bytes hold the address of its element storage, and each DoublePoint
    /// takes 16 bytes, so _Pos 3 addresses base + 48.
    /// </summary>
    internal static ClipperLib.DoublePoint* GetDoublePointAt(std.DoublePointVector* a, ulong _Pos)
    {
        return (ClipperLib.DoublePoint*)(*(long*)a + (long)(_Pos*16));
    }
    
    /// <summary>
    /// Appends _Val through PushBackDoublePoint rather than replacing existing contents.
    /// </summary>
    internal static void AssignDoublePoint(std.DoublePointVector* a, ClipperLib.DoublePoint* _Val)
    {
        PushBackDoublePoint(a, _Val);
    }
    
    internal static void ClearDoublePoints(std.DoublePointVector* a)
    {
        // Hands the vector to TidyDoublePoints.
        TidyDoublePoints(a);
    }
    
    /// <summary>
    /// Reads the first 8 bytes as the address of the buffer's storage.
    /// </summary>
    internal static long* GetStdBufferBase(std.StdBuffer* a)
    {
        return (long*)*(long*)a;
    }
    
    internal static void DestroyStdBuffer(std.PointerVectorBase* a)
    {
        ReleasePointerBuffer(a);
    }
    
    /// <summary>
    /// Iterators are equal when the single address held in their first 8 bytes matches;
    /// IsEqualIterator is the exact negation.
    /// </summary>
    internal static bool IsNotEqualIterator(std.Record8Slot102* a, std.Record8Slot102* _Right)
    {
        return *(long*)(a) != *(long*)_Right;
    }
    
    internal static bool IsEqualIterator(std.Record8Slot102* a, std.Record8Slot102* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }
    
    /// <summary>
    /// Moves the stored address forward by one 24-byte element and returns the same iterator.
    /// </summary>
    internal static std.Record8Slot124* AdvanceLocalMinimum(std.Record8Slot124* a)
    {
        *(long*)a = *(long*)a + 24;
        return a;
    }
    
    internal static ClipperLib.LocalMinimum* GetLocalMinimumPointer(std.Record8Slot124* a)
    {
        // Returns the address held by the iterator as the current LocalMinimum.
        return (ClipperLib.LocalMinimum*)*(long*)a;
    }
    
    internal static ClipperLib.LocalMinimum* AsLocalMinimumPointer(ClipperLib.LocalMinimum* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Sets the stored address to null and returns the iterator.
    /// </summary>
    internal static std.Record8Slot124* ResetIterator(std.Record8Slot124* a)
    {
        * (long*)a = 0;
        return a;
    }
    
    /// <summary>
    /// Copies the vector's storage address into b, so b then points at the first element.
    /// </summary>
    internal static std.Record8Slot124* CopyIterator(std.LocalMinimumVector* a, std.Record8Slot124* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }
    
    internal static void AssignLocalMinimum(std.LocalMinimumVector* a, ClipperLib.LocalMinimum* _Val)
    {
        // Appends through PushBackLocalMinimum; the Assign wrappers for intersect nodes, joins,
        // edges, out-records, polygons and points below likewise append through their PushBack
        // functions.
        PushBackLocalMinimum(a, _Val);
    }
    
    internal static void ClearLocalMinima(std.LocalMinimumVector* a)
    {
        TidyLocalMinima(a);
    }
    
    /// <summary>
    /// The elements are 8-byte pointers, so _Pos 2 addresses base + 16; the Join, TEdge, OutRec and
    /// PolyNode accessors below use the same stride.
    /// </summary>
    internal static ClipperLib.IntersectNode** GetIntersectNodeAt(std.IntersectNodeVector* a, ulong _Pos)
    {
        return (ClipperLib.IntersectNode**)(*(long*)a + (long)(_Pos*8));
    }
    
    internal static std.Record8Slot123* CopyIntersectIterator(std.IntersectNodeVector* a, std.Record8Slot123* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }
    
    internal static void AssignIntersectNode(std.IntersectNodeVector* a, ClipperLib.IntersectNode** _Val)
    {
        PushBackIntersectNode(a, _Val);
    }
    
    internal static void ClearIntersectNodes(std.IntersectNodeVector* a)
    {
        TidyIntersectNodes(a);
    }
    
    internal static ClipperLib.Join** GetJoinAt(std.JoinVector* a, ulong _Pos)
    {
        return (ClipperLib.Join**)(*(long*)a + (long)(_Pos*8));
    }
    
    /// <summary>
    /// Stores the container's own address, not its storage address, in the first 8 bytes, and
    /// returns a.
    /// </summary>
    internal static std.az.Slots.WordToken* SetJoinContainer(std.az.Slots.WordToken* a, std.JoinVector* _This)
    {
        *(long*)a = (long)(_This);
        return a;
    }
    
    internal static void AssignJoin(std.JoinVector* a, ClipperLib.Join** _Val)
    {
        PushBackJoin(a, _Val);
    }
    
    internal static void ClearJoins(std.JoinVector* a)
    {
        TidyJoins(a);
    }
    
    internal static ClipperLib.TEdge** GetTEdgeAt(std.TEdgeVector* a, ulong _Pos)
    {
        return (ClipperLib.TEdge**)(*(long*)a + (long)(_Pos*8));
    }
    
    internal static void AssignTEdge(std.TEdgeVector* a, ClipperLib.TEdge** _Val)
    {
        PushBackTEdge(a, _Val);
    }
    
    internal static void ClearTEdges(std.TEdgeVector* a)
    {
        TidyTEdges(a);
    }
    
    internal static ClipperLib.OutRec** GetOutRecAt(std.OutRecVector* a, ulong _Pos)
    {
        return (ClipperLib.OutRec**)(*(long*)a + (long)(_Pos*8));
    }
    
    internal static void AssignOutRec(std.OutRecVector* a, ClipperLib.OutRec** _Val)
    {
        PushBackOutRec(a, _Val);
    }
    
    internal static void ClearOutRecs(std.OutRecVector* a)
    {
        TidyOutRecs(a);
    }
    
    internal static ClipperLib.PolyNode** GetPolyNodeAt(std.PolyNodeVector* a, ulong _Pos)
    {
        return (ClipperLib.PolyNode**)(*(long*)a + (long)(_Pos*8));
    }

    /// <summary>
    /// Computes exactly the same address as GetPolyNodeAt.
    /// </summary>
    internal static ClipperLib.PolyNode** GetPolyNodeAtPosition(std.PolyNodeVector* a, ulong _Pos)
    {
        return (ClipperLib.PolyNode**)(*(long*)a + (long)(_Pos*8));
    }
    
    internal static std.bf.Slots.WordTicket* SetPolyNodeContainer(std.bf.Slots.WordTicket* a, std.PolyNodeVector* _This)
    {
        *(long*)a = (long)(_This);
        return a;
    }
    
    internal static void AssignPolyNode(std.PolyNodeVector* a, ClipperLib.PolyNode** _Val)
    {
        PushBackPolyNode(a, _Val);
    }

    internal static void InsertPolyNode(std.PolyNodeVector* a, ClipperLib.PolyNode** _Val)
    {
        // Goes through EmplacePolyNode, whereas AssignPolyNode uses PushBackPolyNode.
        EmplacePolyNode(a, _Val);
    }
    
    internal static void ClearPolyNodes(std.PolyNodeVector* a)
    {
        TidyPolyNodes(a);
    }
    
    /// <summary>
    /// Each polygon entry is 24 bytes, itself a point vector, so _Pos 2 addresses base + 48.
    /// </summary>
    internal static std.IntPointAllocator* GetPolygonAt(std.IntPointVectorBase2* a, ulong _Pos)
    {
        return (std.IntPointAllocator*)(*(long*)a + (long)(_Pos*24));
    }
    
    internal static std.PolygonIteratorCopy* CopyPolygonIterator(std.IntPointVectorBase2* a, std.PolygonIteratorCopy* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }
    
    internal static std.bk.Slots.WordStub* SetPolygonContainer(std.bk.Slots.WordStub* a, std.IntPointVectorBase2* _This)
    {
        *(long*)a = (long)(_This);
        return a;
    }
    
    internal static void AssignPolygon(std.IntPointVectorBase2* a, std.IntPointAllocator* _Val)
    {
        PushBackPolygon(a, _Val);
    }
    
    /// <summary>
    /// IntPoint elements are 16 bytes, so _Pos 1 addresses base + 16.
    /// </summary>
    internal static ClipperLib.IntPoint* GetIntPointAt(std.IntPointAllocator* a, ulong _Pos)
    {
        return (ClipperLib.IntPoint*)(*(long*)a + (long)(_Pos*16));
    }
    
    internal static std.Record8Slot122* CopyIntPointIterator(std.IntPointAllocator* a, std.Record8Slot122* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }
    
    internal static std.bg.Slots.WordBadge* SetIntPointContainer(std.bg.Slots.WordBadge* a, std.IntPointAllocator* _This)
    {
        *(long*)a = (long)(_This);
        return a;
    }
    
    internal static void AssignIntPoint(std.IntPointAllocator* a, ClipperLib.IntPoint* _Val)
    {
        PushBackIntPoint(a, _Val);
    }
    
    /// <summary>
    /// Reinterprets the record as a pointer to its first stored DoublePoint pointer, without a
    /// copy.
    /// </summary>
    internal static ClipperLib.DoublePoint** AsDoublePointPointer(std.Record24Slot047* a)
    {
        return ((ClipperLib.DoublePoint**)(a));
    }
    
    internal static std.DoublePointAllocator* AsDoublePointIteratorPointer(std.Record24Slot047* a)
    {
        return (std.DoublePointAllocator*)(a);
    }
    
    internal static void ReserveDoublePoints(std.Record24Slot047* a)
    {
    }
    
    internal static void InsertRangeDoublePoints(std.DoublePointVector* a, ClipperLib.DoublePoint* first, ClipperLib.DoublePoint* last)
    {
    }
    
    internal static void AssignRangeDoublePoints(std.DoublePointVector* a, ClipperLib.DoublePoint* _First, ClipperLib.DoublePoint* _Last)
    {
    }
    
    /// <summary>
    /// Returns 2^60 - 1 for any vector; that count times 16 bytes still fits in 64 bits.
    /// </summary>
    internal static ulong GetMaxSize(std.DoublePointVector* a)
    {
        return 1152921504606846975;
    }
    
    internal static std.DoublePointAllocator2* AsAllocatorPointer(std.Record24Slot077* a)
    {
        return (std.DoublePointAllocator2*)(a);
    }
    
    internal static void SetAllocator(std.Record24Slot077* a, std.DoublePointAllocator2* _Al)
    {
    }
    
    internal static long* GetStdBufferData(std.PointerVectorBase* a)
    {
        // Same read as GetStdBufferBase, taken from a PointerVectorBase.
        return (long*)*(long*)a;
    }
    
    internal static std.Record8Slot132* CopyStdIterator(std.PointerVectorBase* a, std.Record8Slot132* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }
    
    internal static void AssignStdValue(std.PointerVectorBase* a, long* _Val)
    {
        PushBackStdValue(a, _Val);
    }
    
    /// <summary>
    /// Stores _Parg as the iterator's address; _Pvector is not read.
    /// </summary>
    internal static std.Record8Slot123* InitStdIterator(std.Record8Slot123* a, ClipperLib.IntersectNode** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)a = (long)(_Parg);
        return a;
    }
    
    /// <summary>
    /// Reinterprets the record as a table of IntersectNode pointers; AsIntersectNodeTableAlt
    /// returns the same address.
    /// </summary>
    internal static ClipperLib.IntersectNode*** AsIntersectNodeTable(std.Record24Slot049* a)
    {
        return ((ClipperLib.IntersectNode***)(a));
    }
    
    internal static ClipperLib.IntersectNode*** AsIntersectNodeTableAlt(std.Record24Slot049* a)
    {
        return ((ClipperLib.IntersectNode***)(a));
    }
    
    internal static std.IntersectNodeAllocatorBase* AsIntersectNodeTableIterator(std.Record24Slot049* a)
    {
        return (std.IntersectNodeAllocatorBase*)(a);
    }
}
