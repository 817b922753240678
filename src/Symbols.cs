using System.Globalization;

internal unsafe partial class Module1
{
    private static CRuntimeClass* symbolRuntimeClass;

    /// <summary>The runtime-class record of the GDI symbols, named for their class.</summary>
    internal static CRuntimeClass* GetSymbolRuntimeClass()
    {
        if (symbolRuntimeClass == null)
        {
            symbolRuntimeClass = NewRuntimeClass("RFC_GDISymbol", 0, 0);
        }
        return symbolRuntimeClass;
    }

    /// <summary>A loaded symbol holds nothing that outlives it, so unloading frees nothing.</summary>
    internal static void UnloadSymbol(RFC_GDISymbol_Load* a)
    {
    }

    /// <summary>
    /// Reads the window's text as a number. False, with *d untouched, when the text is not one.
    /// </summary>
    internal static bool TryGetValueInRange(CWnd* pWnd, double* d)
    {
        sbyte* text = stackalloc sbyte[256];
        GetWindowTextA(pWnd->m_hWnd, text, 256);
        if (!double.TryParse(new string(text).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
        {
            return false;
        }
        *d = value;
        return true;
    }
}
