// Stand-in for the C runtime's multibyte string functions (_mbsicmp, _mbsstr, _mbsnbcpy) in the
// single-byte "C" locale, where every byte is one character.
internal unsafe partial class Module1
{
    private static int FoldAscii(byte c)
    {
        return c >= (byte)'A' && c <= (byte)'Z' ? c + 32 : c;
    }

    /// <summary>The runtime's argument check: a null string sets errno and calls the invalid-parameter handler.</summary>
    private static bool MbsArgumentMissing(void* first, void* second)
    {
        if (first != null && second != null)
        {
            return false;
        }
        *_errno() = InvalidArgumentError;
        _invalid_parameter_noinfo();
        return true;
    }

    /// <summary>Case-insensitive compare: negative, 0 or positive as string1 sorts before, with or after string2.</summary>
    internal static int _mbsicmp(byte* string1, byte* string2)
    {
        if (MbsArgumentMissing(string1, string2))
        {
            return int.MaxValue;
        }
        while (true)
        {
            int a = FoldAscii(*string1++);
            int b = FoldAscii(*string2++);
            if (a != b || a == 0)
            {
                return a - b;
            }
        }
    }

    /// <summary>The first occurrence of pattern in text, or null; an empty pattern finds text itself.</summary>
    internal static byte* _mbsstr(byte* text, byte* pattern)
    {
        if (MbsArgumentMissing(text, pattern))
        {
            return null;
        }
        if (*pattern == 0)
        {
            return text;
        }
        for (; *text != 0; text++)
        {
            byte* t = text;
            byte* p = pattern;
            while (*p != 0 && *t == *p)
            {
                t++;
                p++;
            }
            if (*p == 0)
            {
                return text;
            }
        }
        return null;
    }

    /// <summary>
    /// Copies count bytes of source; a shorter source is copied with its terminator and the rest
    /// filled with zero bytes, a longer one is cut without a terminator.
    /// </summary>
    internal static byte* _mbsnbcpy(byte* destination, byte* source, ulong count)
    {
        if (count != 0 && MbsArgumentMissing(destination, source))
        {
            return null;
        }
        ulong i = 0;
        for (; i < count && source[i] != 0; i++)
        {
            destination[i] = source[i];
        }
        for (; i < count; i++)
        {
            destination[i] = 0;
        }
        return destination;
    }
}
