// Build-only shims for names owned by other issues; dropped when the branches are merged.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // Module1.9 (issue 7), as written there.
    internal static bool IsCrossProductNearZero(double ux, double uy, double vx, double vy, double cp, double absolute_eps)
    {
        double maxU = Math.Max(Math.Abs(ux), Math.Abs(uy));
        double maxV = Math.Max(Math.Abs(vx), Math.Abs(vy));
        double scale = maxV * maxU;
        double tolerance;
        if (absolute_eps == 0.0)
        {
            tolerance = 1E-06;
            if (scale > 0.0 && scale < 0.1)
            {
                tolerance = scale * 1E-06;
            }
        }
        else
        {
            tolerance = scale * absolute_eps;
        }
        return Math.Abs(cp) < tolerance;
    }

    internal static bool IsCounterClockwise(double ax, double ay, double bx, double by, double cx, double cy)
    {
        double maxAll = Math.Max(Math.Max(Math.Abs(ax), Math.Abs(ay)), Math.Max(Math.Max(Math.Abs(bx), Math.Abs(by)), Math.Max(Math.Abs(cx), Math.Abs(cy))));
        double tolerance = maxAll * maxAll * 1e-12;
        double determinant = ax * by - ay * bx - ax * cy + ay * cx + bx * cy - by * cx;
        return -1.0 * tolerance - determinant > 0.0;
    }

    // Module1.2 (issue 4), as written there.
    internal static CORR_STATS_VAR* GetCorrStatsVarAt(std.StatsVector* vector, ulong _Pos)
    {
        return (CORR_STATS_VAR*)((long)(_Pos * 72ul) + *(long*)vector);
    }

    internal static void PushBackCorrStatsVar(std.StatsVector* vector, CORR_STATS_VAR* _Val)
    {
        VectorPushBack(vector, _Val, 72);
    }

    // Issue 4: OLE's VARIANT functions (vt at 0, value at 8; a BSTR is copied) and _atexit_m.
    internal static void VariantInit(tagVARIANT* pvarg)
    {
        *(ushort*)pvarg = 0;
    }

    internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        memmove(pvargDest, pvargSrc, 24);
        if (*(ushort*)pvargSrc == 8)
        {
            *(IntPtr*)((byte*)pvargDest + 8) = Marshal.StringToBSTR(Marshal.PtrToStringBSTR(*(IntPtr*)((byte*)pvargSrc + 8)));
        }
        return 0;
    }

    internal static int _atexit_m(delegate*<void> function)
    {
        IntPtr address = (IntPtr)function;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
        return 0;
    }

    // Issue 4: the CString destructor.
    internal static void DestroyElementString(ATL.ElementBase* element)
    {
        *(void**)element = null;
    }

    // Lead: user32's InflateRect.
    internal static int InflateRect(tagRECT* lprc, int dx, int dy)
    {
        int* r = (int*)lprc;
        r[0] -= dx;
        r[1] -= dy;
        r[2] += dx;
        r[3] += dy;
        return 1;
    }
}
