// Stand-in for the C++ standard library's container internals over the mesh data: list, tree and
// hash nodes (allocation, head nodes, freeing), unordered_set::erase, the uninitialized range copies
// and moves, vector copy/move/destruction, iterator default constructors, std::equal and the
// vectorised std::reverse. Layouts as the GUIDE gives them; list nodes are next 0, prev 8,
// value 16; tree nodes left 0, parent 8, right 16, colour 24 (red 0, black 1), isnil 25, value 32.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>A list node of that size; with null links it links to itself (a head node).</summary>
    private static void* BuyListNode(ulong nodeSize, void* next, void* prev)
    {
        void** node = (void**)AllocateBlock(nodeSize);
        if (next == null)
        {
            next = node;
            prev = node;
        }
        node[0] = next;
        node[1] = prev;
        return node;
    }

    /// <summary>A tree's head node: left, parent and right point at itself, black and nil.</summary>
    private static void* BuyTreeHead(ulong nodeSize)
    {
        byte* node = (byte*)AllocateBlock(nodeSize);
        ((void**)node)[0] = ((void**)node)[1] = ((void**)node)[2] = node;
        node[24] = BlackNode;
        node[25] = 1;
        return node;
    }

    /// <summary>
    /// A set's 40-byte node holding one pointer: its links point at the tree's head (the tree's
    /// first word), red and not nil, as the tree's node builder leaves it before insertion.
    /// </summary>
    private static void* BuyPointerTreeNode(void* tree, void* value)
    {
        byte* node = (byte*)AllocateBlock(40);
        void* head = *(void**)tree;
        ((void**)node)[0] = ((void**)node)[1] = ((void**)node)[2] = head;
        node[24] = RedNode;
        node[25] = 0;
        *(void**)(node + 32) = value;
        return node;
    }

    /// <summary>Vector copy constructor: new storage of exactly the source's size.</summary>
    private static void CopyVector(void* vector, void* source)
    {
        byte** v = (byte**)vector;
        byte** s = (byte**)source;
        ulong bytes = (ulong)(s[1] - s[0]);
        v[0] = (byte*)AllocateBlock(bytes);
        if (bytes != 0)
        {
            memmove(v[0], s[0], bytes);
        }
        v[1] = v[2] = v[0] + bytes;
    }

    /// <summary>
    /// unordered_set::erase(const_iterator). The hash is the traits word at 0, its list (head 8,
    /// size 16), the bucket vector (24..48) of low/high node pairs, mask and max index. A bucket
    /// whose only node goes becomes empty (both ends the list head); otherwise its low end moves
    /// to the next node or its high end to the previous one. Returns the node after the erased one.
    /// </summary>
    private static void* EraseHashNode(void* hash, void* where, ulong nodeSize)
    {
        byte* h = (byte*)hash;
        void** node = (void**)where;
        void* head = *(void**)(h + 8);
        void** next = (void**)node[0];
        void** prev = (void**)node[1];
        for (void** bucket = *(void***)(h + 24); bucket < *(void***)(h + 32); bucket += 2)
        {
            if (bucket[1] == node)
            {
                if (bucket[0] == node)
                {
                    bucket[0] = bucket[1] = head;
                }
                else
                {
                    bucket[1] = prev;
                }
            }
            else if (bucket[0] == node)
            {
                bucket[0] = next;
            }
        }
        prev[0] = next;
        next[1] = prev;
        --*(ulong*)(h + 16);
        DeallocateBlock(node, nodeSize);
        return next;
    }

    // List nodes: IntListNode and NodeBdr hold 8 bytes (24-byte nodes), NodeBej and NodeBeo 16 (32).
    internal static std.IntListNode* BuyNode(std.amb* list, std.IntListNode* next, std.IntListNode* prev) => (std.IntListNode*)BuyListNode(24, next, prev);

    internal static std.NodeBdr* BuyNode(std.ListBai* list, std.NodeBdr* next, std.NodeBdr* prev) => (std.NodeBdr*)BuyListNode(24, next, prev);

    internal static std.NodeBej* BuyNode(std.ListBbc* list, std.NodeBej* next, std.NodeBej* prev) => (std.NodeBej*)BuyListNode(32, next, prev);

    internal static std.NodeBeo* BuyNode(std.ListBbe* list, std.NodeBeo* next, std.NodeBeo* prev) => (std.NodeBeo*)BuyListNode(32, next, prev);

    // Tree head nodes; node sizes from the trees' max_size limits.
    internal static std.NodeAzt* BuyHead(std.ListAzr* tree) => (std.NodeAzt*)BuyTreeHead(80);

    internal static std.LinkNode* BuyHead(std.ListAzv* tree) => (std.LinkNode*)BuyTreeHead(72);

    internal static std.NodeBbg* BuyHead(std.ListBab* tree) => (std.NodeBbg*)BuyTreeHead(56);

    internal static std.NodeBbg* BuyHead(std.ListBbi* tree) => (std.NodeBbg*)BuyTreeHead(56);

    internal static std.NodeAnt* BuyHead(std.ViewBaz* tree) => (std.NodeAnt*)BuyTreeHead(40);

    // Set nodes of one pointer (40 bytes).
    internal static std.NodeLinkPtr* BuyNode(std.azg* tree, QTriangle** _Val) => (std.NodeLinkPtr*)BuyPointerTreeNode(tree, *_Val);

    internal static std.NodeAyy* BuyNode(std.aza* tree, QPoint** _Val) => (std.NodeAyy*)BuyPointerTreeNode(tree, *_Val);

    internal static std.NodeBbu* BuyNode(std.ListBbw* tree, Edge** _Val) => (std.NodeBbu*)BuyPointerTreeNode(tree, *_Val);

    internal static std.NodeBbo* BuyNode(std.ListBbq* tree, Node** _Val) => (std.NodeBbo*)BuyPointerTreeNode(tree, *_Val);

    // Node freers.
    internal static void DeallocateBlock40(std.ListAos* allocator, std.NodeAnt* node) => DeallocateBlock(node, 40);

    internal static void DeallocateBlock40(std.aor* allocator, std.anq* node) => DeallocateBlock(node, 40);

    internal static void DeallocateBlock48(std.aox* allocator, std.amq* node) => DeallocateBlock(node, 48);

    internal static void DeallocateBlock56(std.ListBet* allocator, std.NodeBbg* node) => DeallocateBlock(node, 56);

    internal static void DeallocateBlock72(std.ListBfq* allocator, std.LinkNode* node) => DeallocateBlock(node, 72);

    internal static void DeallocateBlock80(std.ListBfo* allocator, std.NodeAzt* node) => DeallocateBlock(node, 80);

    // unordered_set::erase over 32-byte nodes; the result iterator is the following node.
    internal static std.ViewAuf* EraseHashSetNode(std.ViewAuq* hash, std.ViewAuf* result, std.ViewAui where)
    {
        *(void**)result = EraseHashNode(hash, *(void**)&where, 32);
        return result;
    }

    internal static std.ViewAug* EraseHashSetNode(std.ViewAup* hash, std.ViewAug* result, std.ViewAuj where)
    {
        *(void**)result = EraseHashNode(hash, *(void**)&where, 32);
        return result;
    }

    // Uninitialized copies and moves of trivially relocatable elements.
    internal static QEdge** UninitializedCopyQEdgePointers(QEdge** _First, QEdge** _Last, QEdge** _Dest, std.TreeNodeAzl* _Al) => (QEdge**)CopyRange(_First, _Last, _Dest);

    internal static std.NodeApv* UninitializedCopyPointersApv(std.NodeApv* _First, std.NodeApv* _Last, std.NodeApv* _Dest, std.BufferAxo* _Al) => (std.NodeApv*)CopyRange(_First, _Last, _Dest);

    internal static JOINTNODE* MoveJointNodeRange(JOINTNODE* _First, JOINTNODE* _Last, JOINTNODE* _Dest, std.ListBah* _Al) => (JOINTNODE*)CopyRange(_First, _Last, _Dest);

    internal static std.NodeAub* UninitializedMoveAub(std.NodeAub* _First, std.NodeAub* _Last, std.NodeAub* _Dest, std.ViewAzz* _Al) => (std.NodeAub*)CopyRange(_First, _Last, _Dest);

    internal static TEdge** UninitializedCopyEdgePointers(TEdge** _First, TEdge** _Last, TEdge** _Dest, std.ListBav* _Al) => (TEdge**)CopyRange(_First, _Last, _Dest);

    internal static dcelT** UninitializedCopyDcelPointers(dcelT** _First, dcelT** _Last, dcelT** _Dest, std.ListBat* _Al) => (dcelT**)CopyRange(_First, _Last, _Dest);

    internal static std.NodeAuc* UninitializedCopyPointers(std.NodeAuc* _First, std.NodeAuc* _Last, std.NodeAuc* _Dest, std.ListBei* _Al) => (std.NodeAuc*)CopyRange(_First, _Last, _Dest);

    internal static std.NodeAud* UninitializedCopyPointersAud(std.NodeAud* _First, std.NodeAud* _Last, std.NodeAud* _Dest, std.ListBen* _Al) => (std.NodeAud*)CopyRange(_First, _Last, _Dest);

    internal static std.IteratorAtw* UninitializedCopyPointersAtw(std.IteratorAtw* _First, std.IteratorAtw* _Last, std.IteratorAtw* _Dest, std.ViewBdq* _Al) => (std.IteratorAtw*)CopyRange(_First, _Last, _Dest);

    internal static SL_SHANSEPfactors* UninitializedMoveShansepFactors(SL_SHANSEPfactors* _First, SL_SHANSEPfactors* _Last, SL_SHANSEPfactors* _Dest, std.FactorAllocator* _Al, std._General_ptr_iterator_tag _Tag, std._Unused_parameter _Unused) => (SL_SHANSEPfactors*)CopyRange(_First, _Last, _Dest);

    internal static ac.__l2.tied_bc_helper* UninitializedCopyTiedBcHelpers(ac.__l2.tied_bc_helper* _First, ac.__l2.tied_bc_helper* _Last, ac.__l2.tied_bc_helper* _Dest, std.ViewAzo* _Al, std._General_ptr_iterator_tag _Tag, std._Unused_parameter _Unused) => (ac.__l2.tied_bc_helper*)CopyRange(_First, _Last, _Dest);

    /// <summary>Copies TPoints one by one through their copy constructor.</summary>
    internal static TPoint* UninitializedCopyPoints(TPoint* _First, TPoint* _Last, TPoint* _Dest, std.BufferBax* _Al)
    {
        for (; _First != _Last; _First = (TPoint*)((byte*)_First + 792), _Dest = (TPoint*)((byte*)_Dest + 792))
        {
            CopyConstructTPoint(_Dest, _First);
        }
        return _Dest;
    }

    /// <summary>Copies joint groups one by one; each group holds a vector of joint nodes.</summary>
    internal static JOINTGROUP* UninitializedCopyJointGroups(JOINTGROUP* _First, JOINTGROUP* _Last, JOINTGROUP* _Dest, std.ViewBaf* _Al, std._General_ptr_iterator_tag _Tag, std._Unused_parameter _Unused)
        => (JOINTGROUP*)UninitializedCopyPointVectors((std.ContainerBase*)_First, (std.ContainerBase*)_Last, (std.ContainerBase*)_Dest, null);

    /// <summary>Copies vectors of points one by one through CopyPointVector.</summary>
    internal static std.ContainerBase* UninitializedCopyPointVectors(std.ContainerBase* _First, std.ContainerBase* _Last, std.ContainerBase* _Dest, std.ContainerAllocator* _Al)
    {
        for (; _First != _Last; _First = (std.ContainerBase*)((byte*)_First + 24), _Dest = (std.ContainerBase*)((byte*)_Dest + 24))
        {
            CopyPointVector(_Dest, _First);
        }
        return _Dest;
    }

    // Vector destructors, copy and move constructors (vector<DPoint>, vector<int>, vector<double>,
    // vector of 8-byte elements).
    internal static void DestroyApvVector(std.BufferAxm* vector) => VectorTidy(vector, 1);

    internal static void CopyPointVector(std.ContainerBase* vector, std.ContainerBase* source) => CopyVector(vector, source);

    internal static void CopyIntVector(std.PointerTarget* vector, std.PointerTarget* source) => CopyVector(vector, source);

    internal static void CopyApvVector(std.BufferAxm* vector, std.BufferAxm* source) => CopyVector(vector, source);

    internal static void MoveConstructIntVector(std.PointerTarget* vector, std.PointerTarget* source) => VectorMove(vector, source);

    internal static void MoveConstructDoubleVector(std.DoubleCursor* vector, std.DoubleCursor* source) => VectorMove(vector, source);

    // Iterator default constructors: a null node pointer.
    internal static std.ViewBgi* ZeroBgi(std.ViewBgi* iterator) => (std.ViewBgi*)ZeroBgn((std.ViewBgn*)iterator);

    internal static std.bcw* ZeroBcw(std.bcw* iterator) => (std.bcw*)ZeroBgn((std.ViewBgn*)iterator);

    internal static std.NodeBez* ZeroBez(std.NodeBez* iterator) => (std.NodeBez*)ZeroBgn((std.ViewBgn*)iterator);

    /// <summary>std::equal over two int ranges: the same length and the same ints.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EqualIntRanges(std.Record8Slot113 _First1, std.Record8Slot113 _Last1, std.Record8Slot113 _First2, std.Record8Slot113 _Last2, std.ElementComparer _Pred)
    {
        int* first1 = *(int**)&_First1;
        int* last1 = *(int**)&_Last1;
        int* first2 = *(int**)&_First2;
        int* last2 = *(int**)&_Last2;
        if (last1 - first1 != last2 - first2)
        {
            return false;
        }
        for (; first1 != last1; first1++, first2++)
        {
            if (*first1 != *first2)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Reverses a range of 4-byte elements in place.</summary>
    internal static void __std_reverse_trivially_swappable_4(void* _First, void* _Last)
    {
        for (int* first = (int*)_First, last = (int*)_Last; first < --last; first++)
        {
            int temp = *first;
            *first = *last;
            *last = temp;
        }
    }
}
