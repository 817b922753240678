// Stand-in for MFC's CArray/CStringArray SetSize(0, -1) and destructors that Module1 calls.
internal unsafe partial class Module1
{
    internal static void EraseOptionRange(OptionList* list, long nNewSize, long nGrowBy) => EraseRange(list, nNewSize, nGrowBy);

    internal static void EraseKeyedRange(KeyedTable* table, long nNewSize, long nGrowBy) => EraseRange(table, nNewSize, nGrowBy);

    internal static void EraseEntries(EntryTable* table, long nNewSize, long nGrowBy) => EraseRange(table, nNewSize, nGrowBy);

    internal static void EraseBlockRange(BlockContainer* container, long nNewSize, long nGrowBy) => EraseRange(container, nNewSize, nGrowBy);

    internal static void EraseAbfRange(AbfContainer* container, long nNewSize, long nGrowBy) => EraseRange(container, nNewSize, nGrowBy);

    internal static void EraseStringBuffer(StringBuffer* buffer, long nNewSize, long nGrowBy) => EraseText(buffer, nNewSize, nGrowBy);

    /// <summary>CStringArray::SetSize: the strings past the new size are freed, then the storage is resized.</summary>
    internal static void RemoveStringArrayItems(CStringArray* array, long nNewSize, long nGrowBy)
    {
        byte* a = (byte*)array;
        for (long i = nNewSize; i < *(long*)(a + 16); i++)
        {
            DestroyElementString((ElementBase*)(*(byte**)(a + 8) + i * 8));
        }
        EraseText(array, nNewSize, nGrowBy);
    }

    /// <summary>CArray destructors: the storage is freed.</summary>
    internal static void DestroyOptionList(OptionList* list) => EraseRange(list, 0, -1);

    internal static void ReleasePointList(PointList* list) => EraseRange(list, 0, -1);

    /// <summary>CArray&lt;RFC_Variant&gt; destructor: each 224-byte variant is released, then the storage.</summary>
    internal static void ClearVariantList(VariantList* list)
    {
        byte* data = *(byte**)((byte*)list + 8);
        long count = *(long*)((byte*)list + 16);
        for (long i = 0; i < count; i++)
        {
            ReleaseVariantData((RFC_Variant*)(data + i * 224));
        }
        EraseRange(list, 0, -1);
    }

    /// <summary>The block containers' CObject base holds no data: clearing and copying it change nothing.</summary>
    internal static void ClearBlockBase(BlockBase* block)
    {
    }

    internal static void CopyBlockBase(BlockBase* destination, BlockBase* source)
    {
    }
}
