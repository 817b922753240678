// Stand-in for MFC's CArray destructor: the array's storage (m_pData at 8) is freed.
internal unsafe partial class Module1
{
    internal static void DestroyUvData(UvData* self)
    {
        EraseRange(self, 0, -1);
    }
}
