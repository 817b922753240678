// Stand-in for the Windows API calls of kernel32 and ole32 that the Module1 files make: the
// thread's last error, RaiseException, critical sections and IsEqualGUID.
using System;
using System.Runtime.InteropServices;

/// <summary>A structured exception raised by RaiseException, carrying its code, flags and arguments.</summary>
internal sealed class RaisedException : Exception
{
    internal RaisedException(uint code, uint flags, ulong[] arguments)
        : base($"exception 0x{code:X8} raised")
    {
        HResult = (int)code;
        Code = code;
        Flags = flags;
        Arguments = arguments;
    }

    internal uint Code { get; }
    internal uint Flags { get; }
    internal ulong[] Arguments { get; }
}

internal unsafe partial class Module1
{
    /// <summary>The calling thread's last error code (the last P/Invoke error slot of .NET).</summary>
    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastPInvokeError();
    }

    internal static void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, ulong* lpArguments)
    {
        ulong[] arguments = new ulong[lpArguments == null ? 0 : nNumberOfArguments];
        for (int i = 0; i < arguments.Length; i++)
        {
            arguments[i] = lpArguments[i];
        }
        throw new RaisedException(dwExceptionCode, dwExceptionFlags, arguments);
    }

    /// <summary>
    /// InitializeCriticalSectionEx: the section's first word holds a handle to a .NET lock object, which
    /// DeleteCriticalSection frees. Returns nonzero on success.
    /// </summary>
    internal static int InitCriticalSectionSpin(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags)
    {
        *(IntPtr*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
        return 1;
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        IntPtr handle = *(IntPtr*)section;
        if (handle != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(handle).Free();
            *(IntPtr*)section = IntPtr.Zero;
        }
    }

    internal static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        return new ReadOnlySpan<byte>(rguid1, 16).SequenceEqual(new ReadOnlySpan<byte>(rguid2, 16)) ? 1 : 0;
    }
}
