// Stand-in for MFC library functions: resource lookup, toolbar and dialog creation from a
// resource (windows are a device's: they are reported created), the dialog template builder's
// buffer, and CArray::SetSize for byte buffers.
internal unsafe partial class Module1
{
    private static readonly long resourceModule = 0x400000;

    /// <summary>The module that holds the program's resources.</summary>
    internal static void* AfxFindResourceHandle(long lpszName, long lpszType)
    {
        return (void*)resourceModule;
    }

    internal static int LoadToolBarResource(CToolBar* a, ulong lpszResourceName)
    {
        return AfxFindResourceHandle((long)lpszResourceName, 241L) != null ? 1 : 0;
    }

    internal static int CreateDialogFromResource(CDialog* a, ulong lpszTemplateName, CWnd* pParentWnd)
    {
        return AfxFindResourceHandle((long)lpszTemplateName, 5L) != null ? 1 : 0;
    }

    /// <summary>Frees the template buffer the builder allocated.</summary>
    internal static void ReleaseTemplateBuilder(long buffer)
    {
        free((void*)buffer);
    }

    internal static void EraseBytes(ByteBuffer* a, long nNewSize, long nGrowBy)
    {
        EraseRange(a, nNewSize, nGrowBy);
    }
}
