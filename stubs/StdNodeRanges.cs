// Stand-in for the C++ standard library's tree and list node internals (head nodes, node
// allocation and freeing, iterator construction), its uninitialized range copies and moves,
// its vector move constructor and __std_reverse_trivially_swappable_4.
// Tree nodes: left 0, parent 8, right 16, colour byte 24 (1 = black), isnil byte 25.
// List nodes: next 0, prev 8, value 16.
internal unsafe partial class Module1
{
    /// <summary>A tree's head node: its left, parent and right point at itself; black and nil.</summary>
    private static void* MakeTreeHead(void* node)
    {
        byte* head = (byte*)node;
        *(void**)head = node;
        *(void**)(head + 8) = node;
        *(void**)(head + 16) = node;
        head[24] = 1;
        head[25] = 1;
        return node;
    }

    internal static std.NodeAzt* BuyHead(std.ListAzr* self)
    {
        return (std.NodeAzt*)MakeTreeHead(Allocate(GetAllocator(self), 1));
    }

    internal static std.LinkNode* BuyHead(std.ListAzv* self)
    {
        return (std.LinkNode*)MakeTreeHead(Allocate(GetAllocator(self), 1));
    }

    internal static std.NodeBbg* BuyHead(std.ListBab* self)
    {
        return (std.NodeBbg*)MakeTreeHead(Allocate(GetAllocator(self), 1));
    }

    internal static std.NodeAnt* BuyHead(std.ViewBaz* self)
    {
        return (std.NodeAnt*)MakeTreeHead(AllocateBlock(40));
    }

    internal static std.NodeBbg* BuyHead(std.ListBbi* self)
    {
        return (std.NodeBbg*)MakeTreeHead(Allocate((std.ListBet*)self, 1));
    }

    /// <summary>A list node of 24 bytes linked to next and prev; with null links, to itself (a head).</summary>
    internal static std.anl* agzy(std.amb* list, std.anl* next, std.anl* prev)
    {
        std.anl* node = AllocateNodes(AsAoo(list), 1);
        if (next == null)
        {
            next = node;
            prev = node;
        }
        *(std.anl**)node = next;
        *((std.anl**)node + 1) = prev;
        return node;
    }

    /// <summary>Frees a 40-byte tree node.</summary>
    internal static void agjg(std.aor* allocator, std.anq* node)
    {
        DeallocateBlock(node, 40);
    }

    /// <summary>Frees a 48-byte tree node.</summary>
    internal static void agjn(std.aox* allocator, std.amq* node)
    {
        DeallocateBlock(node, 48);
    }

    /// <summary>An iterator constructed without a node: its node pointer is null.</summary>
    internal static void ahfd(std.aow* iterator)
    {
        ZeroAow(iterator);
    }

    internal static void ahih(std.ano* iterator)
    {
        *(long*)iterator = 0L;
    }

    internal static void ahii(std.aph* iterator)
    {
        *(long*)iterator = 0L;
    }

    /// <summary>The vector move constructor: the target takes the storage and the source is left empty.</summary>
    internal static void VectorMoveConstruct(void* target, void* source)
    {
        void** t = (void**)target, s = (void**)source;
        t[0] = s[0];
        t[1] = s[1];
        t[2] = s[2];
        s[0] = s[1] = s[2] = null;
    }

    /// <summary>Copies or moves a range of bitwise-copyable elements; returns the end of the destination.</summary>
    private static byte* CopyRangeBytes(void* first, void* last, void* dest)
    {
        ulong bytes = (ulong)((byte*)last - (byte*)first);
        if (bytes != 0)
        {
            memmove(dest, first, bytes);
        }
        return (byte*)dest + bytes;
    }

    internal static JOINTNODE* MoveJointNodeRange(JOINTNODE* first, JOINTNODE* last, JOINTNODE* dest, std.ListBah* allocator)
    {
        return (JOINTNODE*)CopyRangeBytes(first, last, dest);
    }

    internal static std.NodeAub* UninitializedMoveAub(std.NodeAub* first, std.NodeAub* last, std.NodeAub* dest, std.ViewAzz* allocator)
    {
        return (std.NodeAub*)CopyRangeBytes(first, last, dest);
    }

    internal static TEdge** UninitializedCopyEdgePointers(TEdge** first, TEdge** last, TEdge** dest, std.ListBav* allocator)
    {
        return (TEdge**)CopyRangeBytes(first, last, dest);
    }

    internal static dcelT** UninitializedCopyDcelPointers(dcelT** first, dcelT** last, dcelT** dest, std.ListBat* allocator)
    {
        return (dcelT**)CopyRangeBytes(first, last, dest);
    }

    internal static std.NodeAuc* UninitializedCopyPointers(std.NodeAuc* first, std.NodeAuc* last, std.NodeAuc* dest, std.ListBei* allocator)
    {
        return (std.NodeAuc*)CopyRangeBytes(first, last, dest);
    }

    internal static std.NodeAud* UninitializedCopyPointersAud(std.NodeAud* first, std.NodeAud* last, std.NodeAud* dest, std.ListBen* allocator)
    {
        return (std.NodeAud*)CopyRangeBytes(first, last, dest);
    }

    internal static std.IteratorAtw* UninitializedCopyPointersAtw(std.IteratorAtw* first, std.IteratorAtw* last, std.IteratorAtw* dest, std.ViewBdq* allocator)
    {
        return (std.IteratorAtw*)CopyRangeBytes(first, last, dest);
    }

    /// <summary>TPoint has its own copy constructor: each element is constructed through the allocator.</summary>
    internal static TPoint* UninitializedCopyPoints(TPoint* first, TPoint* last, TPoint* dest, std.BufferBax* allocator)
    {
        for (; first != last; first++, dest++)
        {
            ConstructTracePointRange(allocator, dest, first);
        }
        return dest;
    }

    internal static SL_SHANSEPfactors* ahcq(SL_SHANSEPfactors* first, SL_SHANSEPfactors* last, SL_SHANSEPfactors* dest, std.wt* allocator, std._General_ptr_iterator_tag tag, std._Unused_parameter unused)
    {
        return (SL_SHANSEPfactors*)CopyRangeBytes(first, last, dest);
    }

    internal static IntPoint* ahgw(IntPoint* first, IntPoint* last, IntPoint* dest, PolyNodeVectorMeta2* allocator, std._General_ptr_iterator_tag tag, std._Unused_parameter unused)
    {
        return (IntPoint*)CopyRangeBytes(first, last, dest);
    }

    internal static void __std_reverse_trivially_swappable_4(void* first, void* last)
    {
        for (int* a = (int*)first, b = (int*)last - 1; a < b; a++, b--)
        {
            int t = *a;
            *a = *b;
            *b = t;
        }
    }
}
