internal unsafe partial class Module1
{
    /// <summary>
    /// Copies into token the text from offset up to the next delimiter character (or the end) and
    /// returns the offset just past that delimiter; -1 with an empty token once offset is past the
    /// text.
    /// </summary>
    internal static int FindDelimitedToken(sbyte* source, sbyte* delimiters, int offset, sbyte* token)
    {
        int length = NarrowLength(source);
        *token = 0;
        if (offset < 0 || offset >= length)
        {
            return -1;
        }
        int end = offset;
        while (end < length && !IsDelimiter(source[end], delimiters))
        {
            end++;
        }
        memmove(token, source + offset, (ulong)(end - offset));
        token[end - offset] = 0;
        return end < length ? end + 1 : end;
    }

    private static bool IsDelimiter(sbyte c, sbyte* delimiters)
    {
        for (sbyte* d = delimiters; d != null && *d != 0; d++)
        {
            if (*d == c)
            {
                return true;
            }
        }
        return false;
    }
}
