// Named values of a file section (RFC_FileExtractString) and the CString reads they rest on.
internal unsafe partial class Module1
{
    /// <summary>
    /// The extract string holds its section text as a CString at offset 0: entries name=value
    /// separated by blanks, control characters or commas. Returns the value text stored under
    /// strName (it runs to the next separator; an empty value gives an empty text), or null when the
    /// name is absent.
    /// </summary>
    internal static sbyte* FindNamedValue(RFC_FileExtractString* reader, ElementBase* strName)
    {
        sbyte* text = *(sbyte**)reader;
        sbyte* name = *(sbyte**)strName;
        if (text == null || name == null)
        {
            return null;
        }
        while (*text != 0)
        {
            while (*text != 0 && (*text < 33 || *text == ','))
            {
                text++;
            }
            sbyte* entry = text;
            sbyte* n = name;
            while (*n != 0 && *entry == *n)
            {
                entry++;
                n++;
            }
            if (*n == 0 && *entry == '=')
            {
                entry++;
                if (*entry < 33 || *entry == ',')
                {
                    // An empty value gives the empty text at the section's end.
                    while (*entry != 0)
                    {
                        entry++;
                    }
                }
                return entry;
            }
            while (*text != 0 && *text >= 33 && *text != ',')
            {
                text++;
            }
        }
        return null;
    }

    /// <summary>CString::GetAt: the character as a signed char, so bytes from 128 up are negative.</summary>
    internal static sbyte GetStringChar(ATL.StringView* str, int index)
    {
        return (*(sbyte**)str)[index];
    }

    internal static bool IsStringEmpty(ATL.StringView* str)
    {
        return GetStringLength(str) == 0;
    }

    /// <summary>The section tool counts its open sections in the int at 0 and keeps the latest reason text at 8.</summary>
    internal static void BeginSection(RFC_FileSectionTool* tool, ElementBase* strDebugReason, bool read, int flags)
    {
        *(int*)tool += 1;
        *(ElementBase**)((byte*)tool + 8) = strDebugReason;
    }
}
