// Stand-in for MFC's library functions the Module1 files call: the AfxThrow* exceptions as .NET
// exceptions, CArchive::Read over the archive's buffer, the global string manager, and
// CStringArray::Copy.
using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>MFC's CArchiveException: the cause (3 = end of file) and the archive's name.</summary>
internal sealed class ArchiveException : IOException
{
    internal ArchiveException(int cause, string archiveName)
        : base($"archive exception, cause {cause}")
    {
        Cause = cause;
        ArchiveName = archiveName;
    }

    internal int Cause { get; }
    internal string ArchiveName { get; }
}

/// <summary>MFC's CArchive: the bytes still to read lie from m_lpBufCur up to m_lpBufMax.</summary>
internal unsafe partial struct CArchive
{
    internal byte* m_lpBufCur;
    internal byte* m_lpBufMax;
}

internal unsafe partial class Module1
{
    private static ATL.IAtlStringMgr* stringManager;

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int sc)
    {
        throw new COMException($"OLE error 0x{sc:X8}", sc);
    }

    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException("invalid argument");
    }

    internal static void AfxThrowArchiveException(int cause, sbyte* lpszArchiveName)
    {
        throw new ArchiveException(cause, lpszArchiveName == null ? null : new string(lpszArchiveName));
    }

    /// <summary>CArchive::Read: copies up to nMax bytes and returns how many there were.</summary>
    internal static uint ReadArchiveBytes(CArchive* ar, void* lpBuf, uint nMax)
    {
        ulong left = (ulong)(ar->m_lpBufMax - ar->m_lpBufCur);
        uint count = left < nMax ? (uint)left : nMax;
        memmove(lpBuf, ar->m_lpBufCur, count);
        ar->m_lpBufCur += count;
        return count;
    }

    /// <summary>Sets up the process-wide string manager once.</summary>
    internal static void InitStringMgr()
    {
        if (stringManager == null)
        {
            stringManager = (ATL.IAtlStringMgr*)NativeMemory.AllocZeroed(8);
        }
    }

    internal static ATL.IAtlStringMgr* AfxGetStringManager()
    {
        InitStringMgr();
        return stringManager;
    }

    internal static void StringMgrCleanup()
    {
        NativeMemory.Free(stringManager);
        stringManager = null;
    }

    /// <summary>The archive module keeps no state here, so there is nothing to clean up.</summary>
    internal static void ArchiveCleanup()
    {
    }

    /// <summary>CSimpleString's destructor: releases its text.</summary>
    internal static void ReleaseSimpleStringData(ATL.SimpleStringHolder* str)
    {
        DestroyElementString((ElementBase*)str);
    }

    /// <summary>CStringArray::Copy: the destination's strings are freed and replaced by copies.</summary>
    internal static void CopyStringArray(CStringArray* dest, CStringArray* src)
    {
        if (dest == src)
        {
            return;
        }
        byte* d = (byte*)dest;
        byte* s = (byte*)src;
        RemoveStringArrayItems(dest, 0, -1);
        long count = *(long*)(s + 16);
        ElementBase* data = count == 0 ? null : (ElementBase*)malloc((ulong)count * 8);
        for (long i = 0; i < count; i++)
        {
            ConstructElementString((ElementBase*)((byte*)data + i * 8), (ElementBase*)(*(byte**)(s + 8) + i * 8));
        }
        *(ElementBase**)(d + 8) = data;
        *(long*)(d + 16) = count;
        *(long*)(d + 24) = count;
    }
}

internal unsafe partial class Module1
{
    /// <summary>The destructor of a CArray of 16-byte DPoints: its storage is freed.</summary>
    internal static void DestroyArcPoint(ArcPoint* array)
    {
        EraseRange(array, 0, -1);
    }

    /// <summary>CArray&lt;DPoint&gt;::Copy: the target gets its own copy of the source's points.</summary>
    internal static void AssignArcPoint(ArcPoint* target, ArcPoint* src)
    {
        if (target == src)
        {
            return;
        }
        byte* t = (byte*)target;
        byte* s = (byte*)src;
        long count = *(long*)(s + 16);
        EraseRange(target, 0, -1);
        if (count > 0)
        {
            *(void**)(t + 8) = malloc((ulong)count * 16);
            memmove(*(void**)(t + 8), *(void**)(s + 8), (ulong)count * 16);
        }
        *(long*)(t + 16) = count;
        *(long*)(t + 24) = count;
    }
}
