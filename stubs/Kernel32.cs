// Stand-in for kernel32's current-directory functions, working on this machine's file system
// with narrow (ANSI) paths.
using System;
using System.IO;
using System.Text;

internal unsafe partial class Module1
{
    internal static int SetCurrentDirectoryA(sbyte* lpPathName)
    {
        try
        {
            Directory.SetCurrentDirectory(FromNarrow(lpPathName));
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
        string directory = Directory.GetCurrentDirectory();
        int length = ToNarrow(directory, lpBuffer, nBufferLength);
        return length >= 0 ? (uint)length : (uint)Encoding.UTF8.GetByteCount(directory) + 1;
    }
}
