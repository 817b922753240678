// Stand-in for user32's window, keyboard, message box and menu calls: a plain window, keyboard and menu resource with no screen.
using System.Collections.Generic;

internal unsafe partial class Module1
{
    /// <summary>The stand-in window's client area, in pixels.</summary>
    internal static int StandInClientWidth = 800, StandInClientHeight = 600;

    /// <summary>Virtual-key codes the stand-in keyboard holds down.</summary>
    internal static readonly HashSet<int> StandInKeysDown = new HashSet<int>();

    private static long nextUserHandle = 0x10000;

    /// <summary>CWnd::GetClientRect: the client area from (0, 0).</summary>
    internal static void GetClientRect(CWnd* wnd, CRect* rect)
    {
        int* r = (int*)rect;
        r[0] = 0;
        r[1] = 0;
        r[2] = StandInClientWidth;
        r[3] = StandInClientHeight;
    }

    /// <summary>The high bit is set while the key is held.</summary>
    internal static short GetKeyState(int nVirtKey)
    {
        return StandInKeysDown.Contains(nVirtKey) ? unchecked((short)0x8000) : (short)0;
    }

    /// <summary>No window procedure runs: every message gives 0.</summary>
    internal static long SendMessageA(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        return 0;
    }

    /// <summary>No one answers: the box returns its first button (IDOK, IDABORT, IDYES or IDRETRY).</summary>
    internal static int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    {
        switch (uType & 0xF)
        {
            case 2: return 3;
            case 3:
            case 4: return 6;
            case 5: return 4;
            default: return 1;
        }
    }

    /// <summary>A new menu handle for the resource, or null when there is no module.</summary>
    internal static void* LoadMenuW(void* hInstance, long lpMenuName)
    {
        return hInstance == null ? null : (void*)nextUserHandle++;
    }

    /// <summary>CMenu::Attach: m_hMenu at offset 8; 0 for a null handle.</summary>
    internal static int AttachMenuHandle(CMenu* menu, void* hMenu)
    {
        if (hMenu == null) return 0;
        *(void**)((byte*)menu + 8) = hMenu;
        return 1;
    }
}
