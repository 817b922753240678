// Stand-in for GDI+ and GDI as the Module1 files use them: start-up, the list of the five
// built-in image encoders, GdipAlloc/GdipFree, and GetObject (no GDI objects exist here).
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static ATL.CImage.CInitGDIPlus* gdiplusInitializer;

    // Built-in encoders: CLSID first word (557CF4xx-1A04-11D3-9A73-0000F81EF32E), format id first
    // word (B96B3Cxx-0728-11D3-9D7B-0000F81EF32E), description, extensions, MIME type.
    private static readonly (uint Clsid, uint Format, string Name, string Extensions, string Mime)[] Encoders =
    {
        (0x557CF400, 0xB96B3CAB, "BMP", "*.BMP;*.DIB;*.RLE", "image/bmp"),
        (0x557CF401, 0xB96B3CAE, "JPEG", "*.JPG;*.JPEG;*.JPE;*.JFIF", "image/jpeg"),
        (0x557CF402, 0xB96B3CB0, "GIF", "*.GIF", "image/gif"),
        (0x557CF405, 0xB96B3CB1, "TIFF", "*.TIF;*.TIFF", "image/tiff"),
        (0x557CF406, 0xB96B3CAF, "PNG", "*.PNG", "image/png"),
    };

    internal static ATL.CImage.CInitGDIPlus* GetGdiplusInitializer()
    {
        if (gdiplusInitializer == null)
        {
            gdiplusInitializer = (ATL.CImage.CInitGDIPlus*)NativeMemory.AllocZeroed(8);
        }
        return gdiplusInitializer;
    }

    /// <summary>GdiplusStartup once: the initializer's first word holds the start-up token.</summary>
    internal static void StartGdiplus(ATL.CImage.CInitGDIPlus* initializer)
    {
        if (*(ulong*)initializer == 0)
        {
            *(ulong*)initializer = 1;
        }
    }

    internal static bool IsGdiplusReady(ATL.CImage.CInitGDIPlus* initializer)
    {
        StartGdiplus(initializer);
        return *(ulong*)initializer != 0;
    }

    private static string[] EncoderStrings(int i)
    {
        var e = Encoders[i];
        return new[] { "Built-in " + e.Name + " Codec", e.Name, e.Extensions, e.Mime };
    }

    internal static Gdiplus.Status GdipGetImageEncodersSize(uint* numEncoders, uint* size)
    {
        uint bytes = (uint)(Encoders.Length * 104);
        for (int i = 0; i < Encoders.Length; i++)
        {
            foreach (string s in EncoderStrings(i))
            {
                bytes += (uint)(s.Length + 1) * 2;
            }
        }
        *numEncoders = (uint)Encoders.Length;
        *size = bytes;
        return Gdiplus.Status.Ok;
    }

    /// <summary>Fills 104-byte ImageCodecInfo entries; their strings follow the entries in the buffer.</summary>
    internal static Gdiplus.Status GdipGetImageEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders)
    {
        uint count, needed;
        GdipGetImageEncodersSize(&count, &needed);
        if (numEncoders != count || size != needed || encoders == null)
        {
            return Gdiplus.Status.GenericError;
        }
        byte* entry = (byte*)encoders;
        char* text = (char*)(entry + count * 104);
        int[] offsets = { 32, 48, 56, 64 };
        for (int i = 0; i < count; i++, entry += 104)
        {
            NativeMemory.Clear(entry, 104);
            *(System.Guid*)entry = new System.Guid(Encoders[i].Clsid, 0x1A04, 0x11D3, 0x9A, 0x73, 0x00, 0x00, 0xF8, 0x1E, 0xF3, 0x2E);
            *(System.Guid*)(entry + 16) = new System.Guid(Encoders[i].Format, 0x0728, 0x11D3, 0x9D, 0x7B, 0x00, 0x00, 0xF8, 0x1E, 0xF3, 0x2E);
            string[] strings = EncoderStrings(i);
            for (int k = 0; k < strings.Length; k++)
            {
                *(char**)(entry + offsets[k]) = text;
                strings[k].AsSpan().CopyTo(new System.Span<char>(text, strings[k].Length));
                text += strings[k].Length;
                *text++ = '\0';
            }
            *(uint*)(entry + 72) = 0x10007;
            *(uint*)(entry + 76) = 1;
        }
        return Gdiplus.Status.Ok;
    }

    internal static void* GdipAlloc(ulong size)
    {
        return malloc(size);
    }

    internal static void GdipFree(void* ptr)
    {
        free(ptr);
    }

    /// <summary>GDI's GetObject: there are no GDI objects behind a handle here, so it reports 0 bytes.</summary>
    internal static int GetObjectA(void* h, int c, void* pv)
    {
        return 0;
    }
}
