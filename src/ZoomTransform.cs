// The view transform (CTransform): a world window mapped onto a device rectangle, zoomed about a point.
using System;

/// <summary>
/// World window (left, top, right, bottom in world units, y up) mapped onto the device rectangle
/// (pixels, y down); the scales are device units per world unit.
/// </summary>
internal partial struct CTransform
{
    internal double worldLeft, worldTop, worldRight, worldBottom;
    internal int deviceLeft, deviceTop, deviceRight, deviceBottom;
    internal double xScale, yScale;
}

internal unsafe partial class Module1
{
    /// <summary>CTransform::zoomIdentical: when set, x and y share one scale.</summary>
    internal static bool zoomIdentical;

    /// <summary>Recomputes the scales from the world window and the device rectangle.</summary>
    internal static void ApplyZoomChange(CTransform* t)
    {
        t->xScale = (t->deviceRight - t->deviceLeft) / (t->worldRight - t->worldLeft);
        t->yScale = (t->deviceBottom - t->deviceTop) / (t->worldTop - t->worldBottom);
        if (zoomIdentical)
        {
            t->xScale = t->yScale = Math.Min(t->xScale, t->yScale);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTransformReady(CTransform* t)
    {
        return double.IsFinite(t->xScale) && double.IsFinite(t->yScale) && t->xScale != 0.0 && t->yScale != 0.0;
    }

    /// <summary>Scales the world window by factor about the world point (x, y), which stays put.</summary>
    private static void ScaleWorldAbout(CTransform* t, double left, double top, double right, double bottom, double factor, double x, double y)
    {
        t->worldLeft = x + (left - x) * factor;
        t->worldRight = x + (right - x) * factor;
        t->worldTop = y + (top - y) * factor;
        t->worldBottom = y + (bottom - y) * factor;
    }

    /// <summary>
    /// Fits the device rectangle to the window's client area less the unusable room (margins on
    /// each side), then scales the world window by factor about the world point under pt.
    /// </summary>
    internal static void ZoomAround(CTransform* t, CWnd* wnd, double factor, CRect* pUnusableRoom, CPoint pt)
    {
        int* client = stackalloc int[4];
        GetClientRect(wnd, (CRect*)client);
        if (pUnusableRoom != null)
        {
            int* room = (int*)pUnusableRoom;
            client[0] += room[0];
            client[1] += room[1];
            client[2] -= room[2];
            client[3] -= room[3];
        }
        t->deviceLeft = client[0];
        t->deviceTop = client[1];
        t->deviceRight = client[2];
        t->deviceBottom = client[3];
        ApplyZoomChange(t);
        int* p = (int*)&pt;
        double x = t->worldLeft + (p[0] - t->deviceLeft) / t->xScale;
        double y = t->worldBottom + (t->deviceBottom - p[1]) / t->yScale;
        ScaleWorldAbout(t, t->worldLeft, t->worldTop, t->worldRight, t->worldBottom, factor, x, y);
    }

    /// <summary>The world window becomes rcView (left, top, right, bottom) scaled by factor about the world point pt.</summary>
    internal static void ZoomAround(CTransform* t, DRect rcView, double factor, DPoint pt)
    {
        double* r = (double*)&rcView;
        double* p = (double*)&pt;
        ScaleWorldAbout(t, r[0], r[1], r[2], r[3], factor, p[0], p[1]);
    }

    /// <summary>A length in inches as world units, through the device's pixels per inch.</summary>
    internal static DPoint* InchToDPoint(CTransform* t, DPoint* result, CDC* pDC, double inch_x, double inch_y)
    {
        ((double*)result)[0] = inch_x * GetDeviceCaps(pDC, 88) / t->xScale;
        ((double*)result)[1] = inch_y * GetDeviceCaps(pDC, 90) / t->yScale;
        return result;
    }

    /// <summary>A length in inches as device units (LOGPIXELSX 88, LOGPIXELSY 90), rounded.</summary>
    internal static CPoint* InchToCPoint(CPoint* result, CDC* pDC, double inch_x, double inch_y)
    {
        ((int*)result)[0] = (int)Math.Round(inch_x * GetDeviceCaps(pDC, 88));
        ((int*)result)[1] = (int)Math.Round(inch_y * GetDeviceCaps(pDC, 90));
        return result;
    }

    /// <summary>
    /// Maps every point of a CArray of DPoint (m_pData at 8, m_nSize at 16) from world to device
    /// units when forward is set, else from device back to world units.
    /// </summary>
    internal static void TransformDPoints(CTransform* t, ArcPoint* dpoint_array, bool forward)
    {
        double* pts = *(double**)((byte*)dpoint_array + 8);
        long count = *(long*)((byte*)dpoint_array + 16);
        for (long i = 0; i < count; i++)
        {
            double* pt = pts + 2 * i;
            if (forward)
            {
                pt[0] = t->deviceLeft + (pt[0] - t->worldLeft) * t->xScale;
                pt[1] = t->deviceBottom - (pt[1] - t->worldBottom) * t->yScale;
            }
            else
            {
                pt[0] = t->worldLeft + (pt[0] - t->deviceLeft) / t->xScale;
                pt[1] = t->worldBottom + (t->deviceBottom - pt[1]) / t->yScale;
            }
        }
    }
}
