// Stand-in for kernel32's current-directory functions, working on this machine's file system
// with narrow (ANSI) paths.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static int SetCurrentDirectoryA(sbyte* lpPathName)
    {
        try
        {
            Directory.SetCurrentDirectory(new string(lpPathName));
            return 1;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// Copies the directory and returns its length; when the buffer is too small, returns the size
    /// needed, terminating zero included, and copies nothing.
    /// </summary>
    internal static uint GetCurrentDirectoryA(uint nBufferLength, sbyte* lpBuffer)
    {
        byte[] path = System.Text.Encoding.Default.GetBytes(Directory.GetCurrentDirectory());
        if ((uint)path.Length + 1 > nBufferLength)
        {
            return (uint)path.Length + 1;
        }
        Marshal.Copy(path, 0, (IntPtr)lpBuffer, path.Length);
        lpBuffer[path.Length] = 0;
        return (uint)path.Length;
    }
}
