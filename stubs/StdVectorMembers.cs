// Stand-in for the C++ standard library's vector members that Module1 calls on its vectors of
// correlation entries (24 bytes), random variables (72 bytes) and int vectors (24-byte
// std::vector<int> elements); each hands on to the generic vector internals of StdVector.cs.
internal unsafe partial class Module1
{
    internal static void AppendEntry(std.EntryVector* vector, CORRELATION_ENTRY* _Val)
    {
        VectorPushBack(vector, _Val, 24);
    }

    internal static void ClearEntryStorage(std.EntryVector* vector)
    {
        VectorClear(vector);
    }

    internal static void AssignEntriesFrom(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, std.forward_iterator_tag tag)
    {
        AssignVectorRange(vector, _First, _Last, 24);
    }

    internal static void AssignStatsFrom(std.StatsVector* vector, CORR_STATS_VAR* _First, CORR_STATS_VAR* _Last, std.forward_iterator_tag tag)
    {
        AssignVectorRange(vector, _First, _Last, 72);
    }

    /// <summary>vector::assign(first, last): the range may lie inside the vector itself.</summary>
    private static void AssignVectorRange(void* vector, void* first, void* last, ulong elementSize)
    {
        ulong count = (ulong)((byte*)last - (byte*)first) / elementSize;
        if (count > VectorCapacity(vector, elementSize))
        {
            VectorTidy(vector, elementSize);
            VectorReserve(vector, count, elementSize);
        }
        byte** v = (byte**)vector;
        if (count != 0)
        {
            memmove(v[0], first, count * elementSize);
        }
        v[1] = v[0] + count * elementSize;
    }

    internal static CORRELATION_ENTRY* UninitializedMoveEntries(CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest, std.EntryAllocator* _Al)
    {
        return (CORRELATION_ENTRY*)CopyRange(_First, _Last, _Dest);
    }

    internal static CORRELATION_ENTRY* UninitializedCopyEntries(CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest, std.EntryAllocator* _Al)
    {
        return UninitializedMoveEntries(_First, _Last, _Dest, _Al);
    }

    internal static CORR_STATS_VAR* UninitializedMoveStats(CORR_STATS_VAR* _First, CORR_STATS_VAR* _Last, CORR_STATS_VAR* _Dest, std.StatsAllocator* _Al)
    {
        return (CORR_STATS_VAR*)CopyRange(_First, _Last, _Dest);
    }

    /// <summary>
    /// vector&lt;vector&lt;int&gt;&gt;::emplace(where, value): inserts a copy of the int vector before
    /// where and writes the iterator to the new element into result.
    /// </summary>
    internal static std.ValueIterator* EmplaceValue(std.TripleWordBlock* block, std.ValueIterator* result, std.Record8Slot119 _Where, std.PointerTarget* _Val)
    {
        void** copy = stackalloc void*[3] { null, null, null };
        VectorAssign(copy, _Val, 4);
        ulong index = (ulong)(*(byte**)&_Where - *(byte**)block) / 24;
        ulong count = VectorCount(block, 24);
        VectorPushBack(block, null, 24);
        byte* slot = *(byte**)block + index * 24;
        memmove(slot + 24, slot, (count - index) * 24);
        memmove(slot, copy, 24);
        *(byte**)result = slot;
        return result;
    }
}
