// Stand-in for MFC's CArray/CStringArray storage: vtable pointer at 0, m_pData at 8, m_nSize
// at 16, m_nMaxSize at 24, m_nGrowBy at 32 (x64). Only SetSize(0, -1) is called.
internal unsafe partial class Module1
{
    /// <summary>CArray::SetSize: a new size of 0 empties the array and frees its storage.</summary>
    internal static void EraseRange<T>(T* self, long nNewSize, long nGrowBy) where T : unmanaged
    {
        byte* a = (byte*)self;
        if (nGrowBy >= 0)
        {
            *(long*)(a + 32) = nGrowBy;
        }
        if (nNewSize == 0)
        {
            free(*(void**)(a + 8));
            *(void**)(a + 8) = null;
            *(long*)(a + 16) = 0;
            *(long*)(a + 24) = 0;
        }
    }

    internal static void EraseText<T>(T* self, long nNewSize, long nGrowBy) where T : unmanaged
    {
        EraseRange(self, nNewSize, nGrowBy);
    }
}
