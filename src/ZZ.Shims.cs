// Build-only shims for names owned by other issues; dropped when the branches are merged.
using System;

internal unsafe partial class Module1
{
    // Lead (Module1.12.cs): the module that holds resources of that type; this build has one.
    internal static void* AfxFindResourceHandle(long lpszName, long lpszType)
    {
        return (void*)0x400000L;
    }

    // Lead (Module1.12.cs): colour functions, COLORREF 0x00BBGGRR, hue in a 0 to 1 cycle.
    internal static uint ToGrayscale(uint c)
    {
        byte y = (byte)((byte)(c >> 8) * 0.59 + ((byte)c * 0.3 + (byte)(c >> 16) * 0.11));
        return (uint)(y | y << 8 | y << 16);
    }

    internal static uint BlendColors(uint crFrom, uint crTo, int Percent)
    {
        uint result = 0;
        for (int shift = 0; shift < 24; shift += 8)
        {
            int a = (byte)(crFrom >> shift), b = (byte)(crTo >> shift);
            result |= (uint)(byte)((b - a) * Percent / 100 + a) << shift;
        }
        return result;
    }

    internal static void RgbToHsl(uint clr, double* h, double* s, double* l)
    {
        double r = (byte)clr / 255.0, g = (byte)(clr >> 8) / 255.0, b = (byte)(clr >> 16) / 255.0;
        double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), d = max - min;
        *l = (max + min) / 2;
        if (*l <= 0.0) return;
        *s = d;
        if (d <= 0.0) return;
        *s = d / (*l <= 0.5 ? max + min : 2 - max - min);
        double hue = r == max ? (g - b) / d : g == max ? 2 + (b - r) / d : 4 + (r - g) / d;
        *h = (hue < 0 ? hue + 6 : hue) / 6;
        if (*h == 1.0) *h = 0;
    }

    internal static uint HslToRgb(double h, double sl, double l)
    {
        double m2 = l <= 0.5 ? (sl + 1.0) * l : sl + l - sl * l, m1 = 2 * l - m2;
        if (m2 <= 0.0) return 0;
        double Channel(double t)
        {
            t = t < 0 ? t + 1 : t >= 1 ? t - 1 : t;
            return t < 1 / 6.0 ? m1 + (m2 - m1) * t * 6 : t < 0.5 ? m2 : t < 2 / 3.0 ? m1 + (m2 - m1) * (2 / 3.0 - t) * 6 : m1;
        }
        return (uint)((byte)(Channel(h + 1 / 3.0) * 255) | (byte)(Channel(h) * 255) << 8 | (byte)(Channel(h - 1 / 3.0) * 255) << 16);
    }

    // issue 3 (Module1.13.cs): the root runtime class.
    private static CRuntimeClass* baseRuntimeClassShim;

    internal static CRuntimeClass* GetBaseRuntimeClass()
    {
        if (baseRuntimeClassShim == null)
        {
            baseRuntimeClassShim = (CRuntimeClass*)System.Runtime.InteropServices.NativeMemory.AllocZeroed(48);
        }
        return baseRuntimeClassShim;
    }

    // issue 4 (Module1.cs, Module1.2.cs): a CString is one pointer to narrow text.
    internal static int GetStringLength(ATL.StringView* str)
    {
        sbyte* text = *(sbyte**)str;
        int n = 0;
        while (text != null && text[n] != 0) n++;
        return n;
    }

    // issue 5 (Module1.5/1.6): the copy constructor of the 64-byte region record.
    internal static void ayyo(std.ContainerBase* destination, std.ContainerBase* source)
    {
        memmove(destination, source, 64);
    }
}
