// Stand-in for ATL/MFC's narrow CString as the Module1 files use it: one 8-byte pointer to
// NUL-terminated narrow text allocated with malloc, a null pointer being the empty string.
internal unsafe partial class Module1
{
    private static int NarrowLength(sbyte* text)
    {
        int length = 0;
        while (text != null && text[length] != 0)
        {
            length++;
        }
        return length;
    }

    private static sbyte* NarrowCopy(sbyte* text, int capacity)
    {
        int length = NarrowLength(text);
        sbyte* copy = (sbyte*)calloc((ulong)(capacity > length ? capacity : length) + 1, 1);
        memmove(copy, text, (ulong)length);
        return copy;
    }

    internal static int GetStringLength(ATL.StringView* str)
    {
        return NarrowLength(*(sbyte**)str);
    }

    /// <summary>CString::GetBuffer: a writable buffer of at least minLength characters plus the terminator.</summary>
    internal static sbyte* GetStringBuffer(ATL.StringView* str, int minLength)
    {
        sbyte* old = *(sbyte**)str;
        *(sbyte**)str = NarrowCopy(old, minLength);
        free(old);
        return *(sbyte**)str;
    }

    /// <summary>CString::ReleaseBuffer: a length of -1 keeps the text up to its terminator.</summary>
    internal static void ReleaseStringBuffer(ATL.StringView* str, int newLength)
    {
        sbyte* text = *(sbyte**)str;
        if (newLength >= 0 && text != null)
        {
            text[newLength] = 0;
        }
    }

    /// <summary>CString::Compare: ordinal, negative, zero or positive.</summary>
    internal static int CompareNarrowStrings(ElementBase* str, sbyte* psz)
    {
        sbyte* text = *(sbyte**)str;
        int i = 0;
        while (true)
        {
            byte a = text == null ? (byte)0 : (byte)text[i];
            byte b = psz == null ? (byte)0 : (byte)psz[i];
            if (a != b || a == 0)
            {
                return a - b;
            }
            i++;
        }
    }

    internal static void ConstructElementString(ElementBase* str)
    {
        *(sbyte**)str = null;
    }

    internal static void ConstructElementString(ElementBase* str, ElementBase* source)
    {
        sbyte* text = *(sbyte**)source;
        *(sbyte**)str = text == null ? null : NarrowCopy(text, 0);
    }

    internal static void DestroyElementString(ElementBase* str)
    {
        free(*(sbyte**)str);
        *(sbyte**)str = null;
    }

    internal static void ReleaseStringHandle(ElementBase* str)
    {
        DestroyElementString(str);
    }
}
