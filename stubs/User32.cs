// Stand-in for user32: the rectangle functions do their arithmetic for real; the keyboard,
// mouse and system metrics are a device's: the stand-in keyboard of User32StandIn.cs, and
// unswapped mouse buttons.
internal unsafe partial class Module1
{
    internal static short GetAsyncKeyState(int vKey)
    {
        return GetKeyState(vKey);
    }

    internal static int GetSystemMetrics(int nIndex)
    {
        return 0;
    }

    internal static int SetRect(tagRECT* lprc, int xLeft, int yTop, int xRight, int yBottom)
    {
        int* r = (int*)lprc;
        r[0] = xLeft;
        r[1] = yTop;
        r[2] = xRight;
        r[3] = yBottom;
        return 1;
    }

    internal static int OffsetRect(tagRECT* lprc, int dx, int dy)
    {
        int* r = (int*)lprc;
        r[0] += dx;
        r[1] += dy;
        r[2] += dx;
        r[3] += dy;
        return 1;
    }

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

// The stand-in's windows: a handle and the window's text.
internal unsafe partial struct CWnd
{
    private void* vfptr;
    internal void* m_hWnd;
}

internal unsafe partial class Module1
{
    internal static readonly System.Collections.Generic.Dictionary<long, string> windowTexts = new System.Collections.Generic.Dictionary<long, string>();

    /// <summary>Copies the window's text, cut to the buffer, and returns the characters copied.</summary>
    internal static int GetWindowTextA(void* hWnd, sbyte* lpString, int nMaxCount)
    {
        if (nMaxCount <= 0 || !windowTexts.TryGetValue((long)hWnd, out string text))
        {
            return 0;
        }
        int count = System.Math.Min(text.Length, nMaxCount - 1);
        for (int i = 0; i < count; i++)
        {
            lpString[i] = (sbyte)text[i];
        }
        lpString[count] = 0;
        return count;
    }
}
