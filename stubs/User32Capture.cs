// Stand-in for user32's mouse capture and PtInRect, and MFC's CWnd::FromHandle handle map, as
// Module1 calls them. The stand-in has no windows, so none holds the mouse capture.

internal partial struct tagPOINT
{
    internal int x;
    internal int y;
}

internal unsafe partial class Module1
{
    /// <summary>The window holding the mouse capture: none in the stand-in.</summary>
    internal static HWND__* GetCapture()
    {
        return null;
    }

    /// <summary>The CWnd attached to the handle: none, as the stand-in attaches no CWnd to a handle.</summary>
    internal static CWnd* WindowFromHandle(HWND__* hWnd)
    {
        return null;
    }

    /// <summary>Non-zero when the point lies in the rectangle: left and top inside, right and bottom outside.</summary>
    internal static int PtInRect(tagRECT* lprc, tagPOINT pt)
    {
        int* r = (int*)lprc;
        return pt.x >= r[0] && pt.x < r[2] && pt.y >= r[1] && pt.y < r[3] ? 1 : 0;
    }
}
