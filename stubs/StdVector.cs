// Stand-in for the C++ standard library's vector internals: one implementation for every
// element size. A std::vector is 24 bytes: first, last and end pointers at 0, 8 and 16.
// Elements are moved bitwise, as the program's records are.
internal unsafe partial class Module1
{
    internal static ulong VectorCount(void* vector, ulong elementSize)
    {
        byte** v = (byte**)vector;
        return (ulong)(v[1] - v[0]) / elementSize;
    }

    internal static ulong VectorCapacity(void* vector, ulong elementSize)
    {
        byte** v = (byte**)vector;
        return (ulong)(v[2] - v[0]) / elementSize;
    }

    /// <summary>Grows the storage to at least <paramref name="count"/> elements, keeping them.</summary>
    internal static void VectorReserve(void* vector, ulong count, ulong elementSize)
    {
        byte** v = (byte**)vector;
        ulong capacity = VectorCapacity(vector, elementSize);
        if (count <= capacity)
        {
            return;
        }
        ulong size = VectorCount(vector, elementSize);
        byte* block = (byte*)AllocateBlock(count * elementSize);
        if (v[0] != null)
        {
            memmove(block, v[0], size * elementSize);
            DeallocateBlock(v[0], capacity * elementSize);
        }
        v[0] = block;
        v[1] = block + size * elementSize;
        v[2] = block + count * elementSize;
    }

    /// <summary>
    /// Appends a copy of the element's bytes, growing by half as the library does; an element of
    /// the vector itself is found again in the grown storage.
    /// </summary>
    internal static void* VectorPushBack(void* vector, void* element, ulong elementSize)
    {
        byte** v = (byte**)vector;
        if (v[1] == v[2])
        {
            long inside = element >= v[0] && element < v[1] ? (byte*)element - v[0] : -1;
            ulong capacity = VectorCapacity(vector, elementSize);
            ulong grown = capacity + capacity / 2;
            VectorReserve(vector, grown > capacity ? grown : capacity + 1, elementSize);
            element = inside < 0 ? element : v[0] + inside;
        }
        byte* slot = v[1];
        if (element != null)
        {
            memmove(slot, element, elementSize);
        }
        else
        {
            memset(slot, 0, elementSize);
        }
        v[1] = slot + elementSize;
        return slot;
    }

    /// <summary>Empties the vector and keeps its storage.</summary>
    internal static void VectorClear(void* vector)
    {
        byte** v = (byte**)vector;
        v[1] = v[0];
    }

    /// <summary>Frees the storage and leaves the vector empty.</summary>
    internal static void VectorTidy(void* vector, ulong elementSize)
    {
        byte** v = (byte**)vector;
        if (v[0] != null)
        {
            DeallocateBlock(v[0], (ulong)(v[2] - v[0]));
        }
        v[0] = v[1] = v[2] = null;
    }

    /// <summary>Replaces the contents with a bitwise copy of the other vector's elements.</summary>
    internal static void VectorAssign(void* vector, void* source, ulong elementSize)
    {
        byte** s = (byte**)source;
        AssignVectorRange(vector, s[0], s[1], elementSize);
    }

    /// <summary>The vector move constructor: takes the storage and leaves the source empty.</summary>
    internal static void VectorMove(void* vector, void* source)
    {
        void** v = (void**)vector;
        void** s = (void**)source;
        v[0] = s[0];
        v[1] = s[1];
        v[2] = s[2];
        s[0] = s[1] = s[2] = null;
    }

    /// <summary>Bitwise copy or move of [first, last) to dest; returns the end of the written range.</summary>
    internal static byte* CopyRange(void* first, void* last, void* dest)
    {
        ulong bytes = (ulong)((byte*)last - (byte*)first);
        if (bytes != 0)
        {
            memmove(dest, first, bytes);
        }
        return (byte*)dest + bytes;
    }
}
