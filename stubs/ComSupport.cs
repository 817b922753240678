// Stand-in for the COM support library's _com_issue_error: it raises the HRESULT as a .NET
// COMException whose ErrorCode is that HRESULT.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void _com_issue_error(int hr)
    {
        throw new COMException($"COM error 0x{hr:X8}", hr);
    }
}
