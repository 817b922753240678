// Stand-in for the C and C++ runtime functions the Module1 files call beyond stubs/Runtime.cs:
// memcpy_s, the managed atexit, and the reference-counted exception_ptr.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// memcpy_s: 0 on success; 22 (EINVAL) for a null pointer and 34 (ERANGE) for a destination
    /// too small, each with errno set and the destination zeroed when it can be.
    /// </summary>
    internal static int MemCopyChecked(void* dest, ulong destSize, void* src, ulong count)
    {
        // The checks and codes are SafeMemoryMove's; memcpy_s alone zeroes the destination on an error.
        if (count != 0 && dest != null && (src == null || destSize < count))
        {
            memset(dest, 0, destSize);
        }
        return SafeMemoryMove(dest, destSize, src, count);
    }

    /// <summary>Registers a function to run when the process exits; 0 on success.</summary>
    internal static int _atexit_m(delegate*<void> function)
    {
        IntPtr target = (IntPtr)function;
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => ((delegate*<void>)target)();
        return 0;
    }

    // An exception_ptr is 16 bytes: a GCHandle to the exception at 0 and the shared reference
    // count (a native long) at 8; both are zero when it holds nothing.
    internal static void __ExceptionPtrDestroy(void* ptr)
    {
        IntPtr* p = (IntPtr*)ptr;
        long* count = (long*)p[1];
        if (count != null && --*count == 0)
        {
            if (p[0] != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(p[0]).Free();
            }
            NativeMemory.Free(count);
        }
        p[0] = p[1] = IntPtr.Zero;
    }

    internal static void __ExceptionPtrCopy(void* dest, void* src)
    {
        if (dest == src)
        {
            return;
        }
        __ExceptionPtrDestroy(dest);
        IntPtr* d = (IntPtr*)dest;
        IntPtr* s = (IntPtr*)src;
        d[0] = s[0];
        d[1] = s[1];
        if (d[1] != IntPtr.Zero)
        {
            ++*(long*)d[1];
        }
    }
}
