// Stand-in for OLE Automation (oleaut32): BSTRs with their 4-byte length prefix, and VARIANT
// init and copy (a VARIANT is 24 bytes: the type at 0, the value at 8).
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private const ushort VT_BSTR = 8;

    /// <summary>
    /// A BSTR of len bytes copied from psz (left zeroed when psz is null): the byte count sits in
    /// the 4 bytes before the returned pointer and two zero bytes follow the data. As on 64-bit
    /// systems the block starts 8 bytes before the text, so the runtime's BSTR functions free it.
    /// </summary>
    internal static char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        byte* block = (byte*)NativeMemory.AllocZeroed((nuint)len + 10);
        *(uint*)(block + 4) = len;
        if (psz != null)
        {
            memmove(block + 8, psz, len);
        }
        return (char*)(block + 8);
    }

    internal static uint SysStringByteLen(char* bstr)
    {
        return bstr == null ? 0u : ((uint*)bstr)[-1];
    }

    internal static void VariantInit(tagVARIANT* pvarg)
    {
        *(ushort*)pvarg = 0;
    }

    /// <summary>Clears the destination, then copies the source; a string is copied into a new BSTR.</summary>
    internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        if (pvargDest == pvargSrc)
        {
            return 0;
        }
        byte* dest = (byte*)pvargDest;
        if (*(ushort*)dest == VT_BSTR && *(char**)(dest + 8) != null)
        {
            NativeMemory.Free((byte*)*(char**)(dest + 8) - 8);
        }
        memmove(dest, pvargSrc, 24);
        char* source = *(char**)(dest + 8);
        if (*(ushort*)dest == VT_BSTR && source != null)
        {
            *(char**)(dest + 8) = SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        }
        return 0;
    }
}
