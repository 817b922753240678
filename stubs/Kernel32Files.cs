// Stand-in for kernel32's GetTempFileNameA, CreateDirectoryA and FormatMessageA, on this machine's file system,
// and CloseHandle: a kernel handle here is a GCHandle of a System.IO.Stream, as zip_utils takes file handles.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
    private static string FromNarrow(sbyte* s)
    {
        return s == null ? null : Marshal.PtrToStringUTF8((IntPtr)s);
    }

    /// <summary>Copies text and a terminator into buffer when it fits in size bytes; returns the text length or -1.</summary>
    private static int ToNarrow(string text, sbyte* buffer, uint size)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        if ((uint)bytes.Length + 1 > size) return -1;
        Marshal.Copy(bytes, 0, (IntPtr)buffer, bytes.Length);
        buffer[bytes.Length] = 0;
        return bytes.Length;
    }

    /// <summary>
    /// path + up to three prefix characters + the unique number in hex + ".TMP" into a MAX_PATH
    /// buffer. With uUnique 0 a free number is found from the clock and the empty file created;
    /// otherwise nothing is created. Returns the number used, or 0 on failure.
    /// </summary>
    internal static uint GetTempFileNameA(sbyte* lpPathName, sbyte* lpPrefixString, uint uUnique, sbyte* lpTempFileName)
    {
        string prefix = FromNarrow(lpPrefixString) ?? "";
        if (prefix.Length > 3) prefix = prefix.Substring(0, 3);
        string folder = FromNarrow(lpPathName) ?? "";
        uint number = uUnique & 0xFFFF;
        bool create = number == 0;
        if (create) number = (uint)Environment.TickCount & 0xFFFF;
        for (int tries = 0; tries < 0x10000; tries++, number = (number + 1) & 0xFFFF)
        {
            if (number == 0) continue;
            string name = Path.Combine(folder, prefix + number.ToString("X") + ".TMP");
            if (create)
            {
                try
                {
                    using (new FileStream(name, FileMode.CreateNew)) { }
                }
                catch (IOException) when (File.Exists(name))
                {
                    continue;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            return ToNarrow(name, lpTempFileName, 260) < 0 ? 0u : number;
        }
        return 0;
    }

    /// <summary>Disposes the stream the handle holds and frees the handle; 0 for a null handle.</summary>
    internal static int CloseHandle(void* hObject)
    {
        if (hObject == null) return 0;
        GCHandle handle = GCHandle.FromIntPtr((IntPtr)hObject);
        (handle.Target as IDisposable)?.Dispose();
        handle.Free();
        return 1;
    }

    /// <summary>Non-zero when the directory was made; 0 when it exists already or cannot be made.</summary>
    internal static int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        string path = FromNarrow(lpPathName);
        if (string.IsNullOrEmpty(path) || Directory.Exists(path) || File.Exists(path)) return 0;
        try
        {
            Directory.CreateDirectory(path);
            return 1;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// FORMAT_MESSAGE_FROM_STRING (0x400) takes lpSource as the text, FORMAT_MESSAGE_FROM_SYSTEM
    /// (0x1000) the system's message for dwMessageId followed by CRLF. With
    /// FORMAT_MESSAGE_ALLOCATE_BUFFER (0x100) lpBuffer receives a malloc'd copy, else the text goes
    /// into lpBuffer when it fits nSize bytes. Returns the characters stored, 0 on failure.
    /// </summary>
    internal static uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
    {
        string text;
        if ((dwFlags & 0x400) != 0) text = FromNarrow((sbyte*)lpSource);
        else if ((dwFlags & 0x1000) != 0) text = Marshal.GetPInvokeErrorMessage((int)dwMessageId) + "\r\n";
        else return 0;
        if (text == null) return 0;
        if ((dwFlags & 0x100) != 0)
        {
            uint bytes = (uint)Encoding.UTF8.GetByteCount(text) + 1;
            sbyte* block = (sbyte*)malloc(Math.Max(bytes, nSize));
            *(sbyte**)lpBuffer = block;
            return (uint)ToNarrow(text, block, Math.Max(bytes, nSize));
        }
        int written = ToNarrow(text, lpBuffer, nSize);
        return written < 0 ? 0u : (uint)written;
    }
}
