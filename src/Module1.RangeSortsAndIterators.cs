/*
 * Small unsafe helpers treat iterators and handles as single 64-bit address slots. They read the
 * address stored in a slot, store a new one, reinterpret an object through another view at the
 * same address, or return a pointer as given. Element counts come from the byte distance between
 * two stored addresses divided by the element size, so each Measure method assumes both slots
 * point into one contiguous block of that element type. Allocation helpers turn an element count
 * into a byte count that saturates at ulong.MaxValue instead of wrapping, then choose
 * AllocateAligned, new or null by size. Copy and release helpers forward to the UninitializedCopy
 * routines and DestroyPointVector, while several destroy-range, sort-range and initialise methods
 * have empty bodies and leave memory untouched. The methods keep no state of their own; callers
 * supply all memory.
 */
using System.Runtime.InteropServices;
internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the 8-byte address held in *_UIt into the first 8 bytes of the iterator, so the
    /// iterator then refers to the same target; no other bytes of the iterator are written.
    /// </summary>
    internal static void AssignIteratorFromPointer(std.ValueIterator* _It, std.PointerTarget** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Empty body: the elements in the range are left exactly as they are, with nothing run on
    /// them.
    /// </summary>
    internal static void DestroyIteratorRange(std.ate* _First, std.ate* _Last)
    {
    }

    /// <summary>
    /// Same 8-byte slot copy as AssignIteratorFromPointer, applied to the ate iterator view.
    /// </summary>
    internal static void AssignIteratorFromPointerAub(std.ate* _It, std.NodeAub** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// The random_access_iterator_tag argument only picks this overload; its value is never read.
    /// </summary>
    internal static long MeasureAubRangeBy32(std.NodeAub** _First, std.NodeAub** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Both arguments point to slots that hold addresses, and the byte distance between the
        // stored addresses is shifted right by 5, which divides by a 32-byte element size. For
        // example, addresses 0x1000 and 0x1080 are 128 bytes apart and give 4. A _Last that lies
        // before _First gives a negative count.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static QPoint** IdentityQPointPointer(QPoint** _Arg)
    {
        return _Arg;
    }

    internal static double* GetIteratorTargetDouble(std.Record8Slot134* _It)
    {
        // Reads the address stored in the iterator's first 8 bytes and returns it as a double
        // pointer; only the slot is read, so a slot holding zero yields a null pointer.
        return (double*)*(long*)_It;
    }

    internal static void DestroyAtjRange(std.Record8Slot130* _First, std.Record8Slot130* _Last)
    {
    }

    /// <summary>
    /// Copies the address held in *_UIt, not the _UIt pointer itself, into the slot. Compare
    /// AssignTEdgeIterator, which stores its argument directly.
    /// </summary>
    internal static void AssignAtjFromQEdgePointer(std.Record8Slot130* _It, QEdge*** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static void DestroyAtmRange(std.Record8Slot131* _First, std.Record8Slot131* _Last)
    {
    }

    /// <summary>
    /// Empty body: neither the allocator nor the node pointer slot is read or written.
    /// </summary>
    internal static void ConstructAzhFromAze(std.TriangleAllocator* __unnamed000, std.NodeLinkPtr** _Ptr)
    {
    }

    internal static std.BufferAxn* IdentityAxnPointer(std.BufferAxn* _Arg)
    {
        return _Arg;
    }

    internal static std.BufferAxo* IdentityAxoPointer(std.BufferAxo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the tag it was given. _First and _Last are not read, so the range types only decide
    /// which overload is picked.
    /// </summary>
    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, int** _First, int** _Last)
    {
        return _Tag;
    }

    internal static std.BufferBax* IdentityBaxPointer(std.BufferBax* _Arg)
    {
        return _Arg;
    }

    internal static std.Record16Slot041* AdvanceAhqIterator(std.Record16Slot041* _It, long __unnamed001)
    {
        return _It;
    }

    internal static void DestroyVuRange(std.PointerTarget** _First, std.PointerTarget** _Last)
    {
    }

    internal static std.IntVectorAllocator* IdentityZaPointer(std.IntVectorAllocator* _Arg)
    {
        return _Arg;
    }

    internal static void DestroyWgRange(std.ContainerBase** _First, std.ContainerBase** _Last)
    {
    }

    internal static std.ContainerBase* IdentityWgPointer(std.ContainerBase* _Ptr)
    {
        return _Ptr;
    }

    internal static void ConstructBbrFromBbo(std.ListBbr* __unnamed000, std.NodeBbo** _Ptr)
    {
    }

    internal static void ConstructBbxFromBbu(std.EdgeAllocator* __unnamed000, std.NodeBbu** _Ptr)
    {
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialEdgeIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, Edge*** _First, Edge*** _Last)
    {
        return _Tag;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialQEdgeIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, QEdge*** _First, QEdge*** _Last)
    {
        return _Tag;
    }

    /// <summary>
    /// The two stored int addresses are subtracted and the byte distance is shifted right by 2 to
    /// count 4-byte ints. For example, 0x2000 and 0x2028 are 40 bytes apart, giving 10.
    /// </summary>
    internal static long MeasureIntRangeBy4(int** _First, int** _Last, std.random_access_iterator_tag __unnamed002)
    {
        return (*(long*)_Last - *(long*)_First) >> 2;
    }

    internal static std.xo* IdentityXoPointer(std.xo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty body: the range, allocator and tag are not used, so a call leaves the pointed-to
    /// memory unchanged.
    /// </summary>
    internal static void SortQPointRange(QPoint** _First, QPoint** _Last, std.QPointPointerAllocator* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std.ListBde* IdentityBdePointer(std.ListBde* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The result is whatever EqualIntRanges decides; the U1 marshalling attribute makes the bool
    /// cross a native boundary as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RangesEqualTg(std.Record8Slot113 _First1, std.Record8Slot113 _Last1, std.Record8Slot113 _First2, std.Record8Slot113 _Last2)
    {
        // A default ElementComparer is built here because EqualIntRanges takes one by value; this
        // method sets none of its contents.
        std.ElementComparer _Unused_parameter = default;
        // All four bounds are structs passed by value, so EqualIntRanges works on copies and the
        // caller's iterators are not moved.
        return EqualIntRanges(_First1, _Last1, _First2, _Last2, _Unused_parameter);
    }

    internal static void SortJointGroupRange(JOINTGROUP* _First, JOINTGROUP* _Last, std.ViewBaf* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortQTriangleRange(QTriangle** _First, QTriangle** _Last, std.BufferAzd* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortAxqRange(std.axq* _First, std.axq* _Last, std.ViewAzq* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortIntRange(int* _First, int* _Last, std.ListBaq* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortTEdgeRange(TEdge** _First, TEdge** _Last, std.ListBav* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortDcelTRange(dcelT** _First, dcelT** _Last, std.ListBat* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static TEdge*** IdentityTEdgePointerPointer(TEdge*** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureTEdgeRange(TEdge**** _First, TEdge**** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Each slot here holds a TEdge*** address, so elements are 8-byte pointers and the
        // distance is shifted by 3. For example, a 64-byte gap gives 8.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static TEdge*** AdvanceTEdgePointerIterator(TEdge*** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialTEdgeIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, TEdge**** _First, TEdge**** _Last)
    {
        return _Tag;
    }

    /// <summary>
    /// Unlike AssignIteratorFromPointer, the argument itself is the new address: the value of _UIt,
    /// not what it points to, goes into the slot.
    /// </summary>
    internal static void AssignTEdgeIterator(TEdge**** _It, TEdge*** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static void SortTEdgePointerRange(TEdge*** _First, TEdge*** _Last, std.BufferBef* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static PairIntHasher* IdentityPairIntHasher(PairIntHasher* _Arg)
    {
        return _Arg;
    }

    internal static std.ComparerAtr* IdentityAtrPointer(std.ComparerAtr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores *_Val2 as a float in the first 4 bytes of the object and returns the same object.
    /// _Val1 is neither read nor stored, so the comparer it points to has no effect on the result.
    /// </summary>
    internal static std.ViewBgt* ConstructBgtFromFloat(std.ViewBgt* _This, std._One_then_variadic_args_t __unnamed000, std.ComparerAtr* _Val1, float* _Val2)
    {
        *(float*)_This = *_Val2;
        return _This;
    }

    internal static void ConstructBetFromBbg(std.ListBet* __unnamed000, std.NodeBbg** _Ptr)
    {
    }

    internal static void DestroyZaRange(std.IntVectorAllocator* _First, std.IntVectorAllocator* _Last, std.CopyTag _Tag)
    {
    }

    internal static void DestroyBbnRange(std.ContainerAllocator* _First, std.ContainerAllocator* _Last, std.CopyTag _Tag)
    {
    }

    internal static void SortFieldPointRange(FieldPoint** _First, FieldPoint** _Last, std.ViewZd* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortNodeRange(Node** _First, Node** _Last, std.ListBca* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortQEdgeRange(QEdge** _First, QEdge** _Last, std.TreeNodeAzl* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static Node*** IdentityNodePointerPointer(Node*** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureNodeRange(Node**** _First, Node**** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Node pointer elements are 8 bytes each, so the shift is by 3. For example, slots storing
        // 0x3000 and 0x3100 are 256 bytes apart, giving 32.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static Node*** AdvanceNodePointerIterator(Node*** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialNodeIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, Node**** _First, Node**** _Last)
    {
        return _Tag;
    }

    /// <summary>
    /// Stores the address _UIt itself into the first 8 bytes of *_It; the nodes it points to are
    /// not touched.
    /// </summary>
    internal static void AssignNodeIterator(Node**** _It, Node*** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static void SortNodePointerRange(Node*** _First, Node*** _Last, std.ListBck* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static unsafe void ConstructBfhFromAyy(std.PointAllocator* __unnamed000, std.NodeAyy** _Ptr)
    {
    }

    internal static QTriangle*** IdentityQTriangleePointerPointer(QTriangle*** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureQTriangleRange(QTriangle**** _First, QTriangle**** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // These are also 8-byte elements, so a 24-byte gap gives 3. For a positive gap that is not
        // a multiple of 8, the shift discards the low bits and rounds down.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static QTriangle*** AdvanceQTriangleIterator(QTriangle*** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialQTriangleIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, QTriangle**** _First, QTriangle**** _Last)
    {
        return _Tag;
    }

    internal static void AssignQTriangleIterator(QTriangle**** _It, QTriangle*** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static void SortQTrianglePointerRange(QTriangle*** _First, QTriangle*** _Last, std.ListBcr* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std.NodeApv** IdentityApvPointer(std.NodeApv** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureApvRange(std.NodeApv*** _First, std.NodeApv*** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Counts 8-byte NodeApv pointer slots between the stored addresses. Equal addresses give
        // 0, which is an empty range.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static std.NodeApv** AdvanceApvIterator(std.NodeApv** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialApvIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, std.NodeApv*** _First, std.NodeApv*** _Last)
    {
        return _Tag;
    }

    internal static void AssignApvIterator(std.NodeApv*** _It, std.NodeApv** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static void SortApvRange(std.NodeApv** _First, std.NodeApv** _Last, std.ListBcy* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortTiedBcHelperRange(ac.__l2.tied_bc_helper* _First, ac.__l2.tied_bc_helper* _Last, std.ViewAzo* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void ConstructBfoFromAzt(std.ListBfo* __unnamed000, std.NodeAzt** _Ptr)
    {
    }

    internal static std.ViewAzs* IdentityAzsPointer(std.ViewAzs* _Arg)
    {
        return _Arg;
    }

    internal static void ConstructBfqFromAzw(std.ListBfq* __unnamed000, std.LinkNode** _Ptr)
    {
    }

    internal static std.ListBac* IdentityBacPointer(std.ListBac* _Arg)
    {
        return _Arg;
    }

    internal static void SortJointNodeRange(JOINTNODE* _First, JOINTNODE* _Last, std.ListBah* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortAtwRange(std.IteratorAtw* _First, std.IteratorAtw* _Last, std.ViewBdq* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std.ViewBdq* IdentityBdqPointer(std.ViewBdq* _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBdr** IdentityBdrPointerPointer(std.NodeBdr** _Val)
    {
        return _Val;
    }

    internal static void ConstructBfvFromBdr(std.ViewBfv* __unnamed000, std.NodeBdr** _Ptr)
    {
    }

    internal static std.bal* IdentityBalPointer(std.bal* _Arg)
    {
        return _Arg;
    }

    internal static void SortApvPointerRange(std.NodeApv* _First, std.NodeApv* _Last, std.BufferAxo* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortQuadRange(Quad** _First, Quad** _Last, std.QuadPointerAllocator* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static void SortAubRange(std.NodeAub* _First, std.NodeAub* _Last, std.ViewAzz* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std._Container_proxy* IdentityContainerProxy2(std._Container_proxy* _Arg)
    {
        return _Arg;
    }

    internal static void SortAucRange(std.NodeAuc* _First, std.NodeAuc* _Last, std.ListBei* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std.ListBei* IdentityBeiPointer(std.ListBei* _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBej** IdentityBejPointerPointer(std.NodeBej** _Val)
    {
        return _Val;
    }

    internal static void ConstructBgdFromBej(std.ViewBgd* __unnamed000, std.NodeBej** _Ptr)
    {
    }

    internal static std.bbd* IdentityBbdPointer(std.bbd* _Arg)
    {
        return _Arg;
    }

    internal static void SortAudRange(std.NodeAud* _First, std.NodeAud* _Last, std.ListBen* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static std.ListBen* IdentityBenPointer(std.ListBen* _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBeo** IdentityBeoPointerPointer(std.NodeBeo** _Val)
    {
        return _Val;
    }

    internal static void ConstructBghFromBeo(std.ViewBgh* __unnamed000, std.NodeBeo** _Ptr)
    {
    }

    internal static std.bbf* IdentityBbfPointer(std.bbf* _Arg)
    {
        return _Arg;
    }

    internal static void DestroyBbrRange(std.ListBbr* _Left, std.ListBbr* _Right, std.AllocatorTag __unnamed002)
    {
    }

    internal static ulong* IdentityUlongPointer(ulong* _Arg)
    {
        return _Arg;
    }

    internal static void DestroyBbxRange(std.EdgeAllocator* _Left, std.EdgeAllocator* _Right, std.AllocatorTag __unnamed002)
    {
    }

    internal static void SortEdgeRange(Edge** _First, Edge** _Last, std.ViewBcd* _Al, std.AllocatorTag _Tag)
    {
    }

    internal static JOINTNODE* IdentityJointNodePointer(JOINTNODE* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureJointNodeRange(JOINTNODE** _First, JOINTNODE** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // JOINTNODE elements are counted as 32 bytes each (shift by 5), so a 96-byte gap gives 3.
        // The count is exact only when the gap is a multiple of 32.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static JOINTNODE* AdvanceJointNodeIterator(JOINTNODE* _Src, long __unnamed001)
    {
        return _Src;
    }

    /// <summary>
    /// Returns _Tag unchanged. This overload takes the trivially-copyable tag rather than the
    /// really-trivial one used by the pointer-element overloads, and neither range bound is read.
    /// </summary>
    internal static std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialJointNodeIteratorTag(std._Trivially_copyable_ptr_iterator_tag* _Tag, JOINTNODE** _First, JOINTNODE** _Last)
    {
        return _Tag;
    }

    internal static void AssignJointNodeIterator(JOINTNODE** _It, JOINTNODE* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static std.NodeAub* IdentityAubPointer(std.NodeAub* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureAubPointerRange(std.NodeAub** _First, std.NodeAub** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Uses the same 32-byte element size as MeasureAubRangeBy32 and reads the stored addresses
        // in the same way.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static std.NodeAub* AdvanceAubIterator(std.NodeAub* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static void AssignAubIterator(std.NodeAub** _It, std.NodeAub* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static TEdge** IdentityTEdgePointer(TEdge** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureTEdgePointerRange(TEdge*** _First, TEdge*** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // The byte distance is divided by 8 for TEdge* elements, so 0x4000 to 0x4040 holds 8
        // pointers.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static TEdge** AdvanceTEdgeIterator(TEdge** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialTEdgePointerIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, TEdge*** _First, TEdge*** _Last)
    {
        return _Tag;
    }

    internal static void AssignTEdgePointerIterator(TEdge*** _It, TEdge** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static dcelT** IdentityDcelTPointer(dcelT** _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureDcelTRange(dcelT*** _First, dcelT*** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // dcelT* slots are 8 bytes, so a distance of 8 bytes means one element.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static dcelT** AdvanceDcelTIterator(dcelT** _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ReturnTrivialDcelTIteratorTag(std._Really_trivial_ptr_iterator_tag* _Tag, dcelT*** _First, dcelT*** _Last)
    {
        return _Tag;
    }

    internal static void AssignDcelTIterator(dcelT*** _It, dcelT** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static TPoint* IdentityTPointPointer(TPoint* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureTPointRange(TPoint** _First, TPoint** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // TPoint elements are counted as 792 bytes each, so plain division replaces the shifts
        // used for power-of-two sizes; a 1584-byte gap gives 2. Division truncates toward zero, so
        // any remainder is dropped, and a reversed range gives a negative count.
        return (*(long*)_Last - *(long*)_First) / 792;
    }

    internal static TPoint* AdvanceTPointIterator(TPoint* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static void AssignTPointIterator(TPoint** _It, TPoint* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static std.NodeBbo** IdentityBboPointerPointer(std.NodeBbo** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBbu** IdentityBbuPointerPointer(std.NodeBbu** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeAyy** IdentityAyyPointerPointer(std.NodeAyy** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeLinkPtr** IdentityAzePointerPointer(std.NodeLinkPtr** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeAzt** IdentityAztPointerPointer(std.NodeAzt** _Arg)
    {
        return _Arg;
    }

    internal static std.LinkNode** IdentityAzwPointerPointer(std.LinkNode** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBbg** IdentityBbgPointerPointer(std.NodeBbg** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeAuc* IdentityAucPointer(std.NodeAuc* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureAucRange(std.NodeAuc** _First, std.NodeAuc** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // NodeAuc elements count as 8 bytes here, unlike the 32-byte NodeAub counts. For example,
        // a 40-byte gap gives 5.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static std.NodeAuc* AdvanceAucIterator(std.NodeAuc* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialAucIteratorTag(std._Trivially_copyable_ptr_iterator_tag* _Tag, std.NodeAuc** _First, std.NodeAuc** _Last)
    {
        return _Tag;
    }

    internal static void AssignAucIterator(std.NodeAuc** _It, std.NodeAuc* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static std.NodeAud* IdentityAudPointer(std.NodeAud* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureAudRange(std.NodeAud** _First, std.NodeAud** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // Uses the same 8-byte count for NodeAud elements.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static std.NodeAud* AdvanceAudIterator(std.NodeAud* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialAudIteratorTag(std._Trivially_copyable_ptr_iterator_tag* _Tag, std.NodeAud** _First, std.NodeAud** _Last)
    {
        return _Tag;
    }

    internal static void AssignAudIterator(std.NodeAud** _It, std.NodeAud* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static std.IteratorAtw* IdentityAtwPointer(std.IteratorAtw* _Ptr)
    {
        return _Ptr;
    }

    internal static long MeasureAtwRange(std.IteratorAtw** _First, std.IteratorAtw** _Last, std.random_access_iterator_tag __unnamed002)
    {
        // IteratorAtw elements are 8 bytes each, which matches the single slot that ZeroAtw and
        // CopyAueToAtw write.
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static std.IteratorAtw* AdvanceAtwIterator(std.IteratorAtw* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialAtwIteratorTag(std._Trivially_copyable_ptr_iterator_tag* _Tag, std.IteratorAtw** _First, std.IteratorAtw** _Last)
    {
        return _Tag;
    }

    internal static void AssignAtwIterator(std.IteratorAtw** _It, std.IteratorAtw* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    /// <summary>
    /// There is no tag argument here, but the count is the same 8-byte one as in the tagged
    /// overloads: 32 bytes apart gives 4.
    /// </summary>
    internal static long MeasureQPointPointerRange(QPoint*** _First, QPoint*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    /// <summary>
    /// Copies the range into uninitialised memory starting at _Dest, so the destination must hold
    /// as many elements as the source range, 16 bytes each by MeasureTiedBcHelperRange.
    /// </summary>
    internal static ac.__l2.tied_bc_helper* CopyTiedBcHelperRange(ac.__l2.tied_bc_helper* _First, ac.__l2.tied_bc_helper* _Last, ac.__l2.tied_bc_helper* _Dest, std.ViewAzo* _Al)
    {
        // This value only fills the final argument, and nothing here reads its contents.
        std._Unused_parameter _Unused_parameter = default;
        std._General_ptr_iterator_tag _Iter = default;
        // The default tag values steer UninitializedCopyTiedBcHelpers onto its general element-by-element copy path. The
        // call returns the end of the written destination range.
        return UninitializedCopyTiedBcHelpers(_First, _Last, _Dest, _Al, _Iter, _Unused_parameter);
    }

    internal static long MeasureTiedBcHelperRange(ac.__l2.tied_bc_helper** _First, ac.__l2.tied_bc_helper** _Last)
    {
        // tied_bc_helper elements are 16 bytes (shift by 4), so a 48-byte gap gives 3.
        return (*(long*)_Last - *(long*)_First) >> 4;
    }

    /// <summary>
    /// Uses the same general-tag dispatch as CopyTiedBcHelperRange, here for JOINTGROUP elements,
    /// and returns whatever UninitializedCopyJointGroups returns.
    /// </summary>
    internal static JOINTGROUP* CopyJointGroupRange(JOINTGROUP* _First, JOINTGROUP* _Last, JOINTGROUP* _Dest, std.ViewBaf* _Al)
    {
        std._Unused_parameter _Unused_parameter = default;
        std._General_ptr_iterator_tag _Iter = default;
        return UninitializedCopyJointGroups(_First, _Last, _Dest, _Al, _Iter, _Unused_parameter);
    }

    internal static long MeasureJointGroupRange(JOINTGROUP** _First, JOINTGROUP** _Last)
    {
        // JOINTGROUP elements are 24 bytes, not a power of two, so the code divides instead of
        // shifting: 72 bytes apart gives 3.
        return (*(long*)_Last - *(long*)_First) / 24;
    }

    internal static long MeasureQTrianglePointerRange(QTriangle*** _First, QTriangle*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static long MeasureQuadPointerRange(Quad*** _First, Quad*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static long MeasureAxqRange(std.axq** _First, std.axq** _Last)
    {
        // axq elements are 192 bytes each, so a 576-byte gap gives 3.
        return (*(long*)_Last - *(long*)_First) / 192;
    }

    internal static ulong CalculateByteCountFor192(ulong _Count)
    {
        // The product is computed first, but it is only returned when _Count passes the bound on
        // the next line.
        ulong _Ix = _Count * 192;
        // 96076792050570581 is ulong.MaxValue divided by 192 and rounded down, so it is the
        // largest count whose byte size fits in a ulong. Larger counts return ulong.MaxValue as a
        // saturated size instead of a wrapped one. For example, a count of 10 gives 1920.
        return 96076792050570581 >= _Count ? _Ix : ulong.MaxValue;
    }

    internal static long MeasureIntPointerRange(int** _First, int** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 2;
    }

    internal static long MeasurePolygonRegionRange(polygonRegion** _First, polygonRegion** _Last)
    {
        // polygonRegion elements are 64 bytes (shift by 6), so 128 bytes apart gives 2.
        return (*(long*)_Last - *(long*)_First) >> 6;
    }

    internal static long MeasureWgRange(std.ContainerBase** _First, std.ContainerBase** _Last)
    {
        // ContainerBase elements count as 24 bytes, the same divisor as the JOINTGROUP count, so
        // 48 bytes gives 2.
        return (*(long*)_Last - *(long*)_First) / 24;
    }

    internal static long MeasureFieldPointRange(FieldPoint*** _First, FieldPoint*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static long MeasureNodePointerRange(Node*** _First, Node*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static long MeasureEdgePointerRange(Edge*** _First, Edge*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static long MeasureQEdgePointerRange(QEdge*** _First, QEdge*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static std.zi* IdentityZiPointer(std.zi* _Val)
    {
        return _Val;
    }

    internal static long MeasureUintRange(uint** _First, uint** _Last)
    {
        // uint elements are 4 bytes each, so 12 bytes apart gives 3.
        return (*(long*)_Last - *(long*)_First) >> 2;
    }

    /// <summary>
    /// Empty body, like the other single-object Destroy methods that follow: the object's bytes are
    /// left unchanged.
    /// </summary>
    internal static void DestroyBiy(std.Record24Slot023* _This)
    {
    }

    internal static void DestroyBix(std.Record24Slot025* _This)
    {
    }

    internal static void DestroyBiw(std.Record24Slot026* _This)
    {
    }

    internal static void DestroyBiu(std.Record24Slot027* _This)
    {
    }

    internal static void DestroyBit(std.Record24Slot010* _This)
    {
    }

    internal static void DestroyBis(std.Record24Slot020* _This)
    {
    }

    internal static void DestroyBiq(std.Record24Slot029* _This)
    {
    }

    internal static std.PointAllocator* IdentityBfhPointer(std.PointAllocator* _This)
    {
        return _This;
    }

    /// <summary>
    /// Empty body: the tag only selects this overload, and the object's memory is not written.
    /// </summary>
    internal static void InitializeAwuEmpty(std.awu* _This, std._Not_a_node_tag _Tag)
    {
    }

    internal static std.HandleAtl* InitializeAtl(std.HandleAtl* _This)
    {
        // ZeroBcw initialises the object through its bcw view, so HandleAtl must share that layout at
        // offset zero.
        ZeroBcw((std.bcw*)_This);
        return _This;
    }

    internal static std.TriangleAllocator* IdentityAzhPointer(std.TriangleAllocator* _This)
    {
        return _This;
    }

    /// <summary>
    /// Returns _Val and ignores _This, so this call writes no aww object.
    /// </summary>
    internal static QTriangle** ConstructAwwFromQTriangle(std.aww* _This, QTriangle** _Val)
    {
        return _Val;
    }

    internal static void InitializeAwwEmpty(std.aww* _This, std._Not_a_node_tag _Tag)
    {
    }

    /// <summary>
    /// Stores the QEdge** value itself as the slot's address.
    /// </summary>
    internal static void AssignAtkFromQEdge(std.Record8Slot108* _This, QEdge** _It)
    {
        *(long*)_This = (long)_It;
    }

    internal static QEdge** IdentityQEdgePointer(QEdge** _Ptr)
    {
        return _Ptr;
    }

    internal static std.ListBfo* IdentityBfoPointer(std.ListBfo* _This)
    {
        return _This;
    }

    internal static std.ListBfq* IdentityBfqPointer(std.ListBfq* _This)
    {
        return _This;
    }

    internal static void AssignAxeFromAub(std.Record8Slot116* _This, std.NodeAub* _It)
    {
        *(long*)_This = (long)_It;
    }

    /// <summary>
    /// Reinterprets the ListBab pointer as a ListBbh pointer at the same address. No offset is
    /// applied, so the ListBbh view begins at the object's start.
    /// </summary>
    internal static std.ListBbh* CastToBbh(std.ListBab* _This)
    {
        return (std.ListBbh*)_This;
    }

    internal static std.ListBac* CastToBac(std.ListBab* _This)
    {
        return (std.ListBac*)_This;
    }

    /// <summary>
    /// This is a plain cast at offset zero, and the object is neither read nor changed.
    /// </summary>
    internal static std.ans* CastToAns(std.ami* _This)
    {
        return (std.ans*)_This;
    }

    internal static std.IntLessComparer* CastToAmj(std.ami* _This)
    {
        return (std.IntLessComparer*)_This;
    }

    /// <summary>
    /// Clears the 8-byte slot to zero, which gives a null iterator, and returns the same pointer so
    /// the call can be chained.
    /// </summary>
    internal static std.IteratorAtw* ZeroAtw(std.IteratorAtw* _This)
    {
        *(long*)_This = 0;
        return _This;
    }

    internal static std.NodeBdr* AllocateBdrDefault(std.ListBai* _This)
    {
        // Both null arguments are passed through to BuyNode, so the default node comes from that
        // call.
        return BuyNode(_This, null, null);
    }

    internal static void InitializeAwrEmpty(std.ViewAwr* _This, std._Not_a_node_tag _Tag)
    {
    }

    /// <summary>
    /// Returns the stored address as an int pointer without dereferencing it.
    /// </summary>
    internal static int* GetAstTarget(std.ast* _This)
    {
        return (int*)*(long*)_This;
    }

    internal static std.NodeBej* AllocateBejDefault(std.ListBbc* _This)
    {
        // Makes the same default-node request as AllocateBdrDefault, here for the ListBbc list.
        return BuyNode(_This, null, null);
    }

    internal static std.NodeBeo* AllocateBeoDefault(std.ListBbe* _This)
    {
        return BuyNode(_This, null, null);
    }

    internal static std.ListBet* IdentityBetPointer(std.ListBet* _This)
    {
        return _This;
    }

    internal static void AssignAtbFromVu(std.Record8Slot119* _This, std.PointerTarget* _It)
    {
        *(long*)_This = (long)_It;
    }

    internal static std.PointerTarget* IdentityVuPointer(std.PointerTarget* _Ptr)
    {
        return _Ptr;
    }

    internal static std.atn* InitializeAtn(std.atn* _This)
    {
        // ZeroBez initialises the object through its NodeBez view, so the atn object is handled as
        // if it began with that layout.
        ZeroBez((std.NodeBez*)_This);
        return _This;
    }

    internal static std.ListBbr* IdentityBbrPointer(std.ListBbr* _This)
    {
        return _This;
    }

    internal static void InitializeAyeEmpty(std.ViewAye* _This, std._Not_a_node_tag _Tag)
    {
    }

    internal static std.EdgeAllocator* IdentityBbxPointer(std.EdgeAllocator* _This)
    {
        return _This;
    }

    internal static void InitializeAyfEmpty(std.ViewAyf* _This, std._Not_a_node_tag _Tag)
    {
    }

    /// <summary>
    /// Performs the same slot read as GetIteratorTargetDouble on the same Record8Slot134 type.
    /// </summary>
    internal static unsafe double* GetAtiTargetDouble(std.Record8Slot134* _This)
    {
        return (double*)*(long*)_This;
    }

    /// <summary>
    /// Returns the DPoint address held in the first 8 bytes of the iterator.
    /// </summary>
    internal static DPoint* GetAenTargetDPoint(std.Record8Slot125* _This)
    {
        return (DPoint*)*(long*)_This;
    }

    internal static QTriangle** IdentityQTrianglePointer(QTriangle** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Only _Val is used: it is returned reinterpreted as PairDouble, and _This is not read.
    /// </summary>
    internal static PairDouble* CastToPairDouble(std.IteratorAxh* _This, std.UnusedTagType* _Val)
    {
        return (PairDouble*)_Val;
    }

    internal static PairInt* OffsetAuePairInt(std.IteratorAue* _This)
    {
        // The iterator's slot holds a node address, and the PairInt sits 16 bytes (0x10) past it,
        // so a stored 0x5000 yields 0x5010. The node's memory is not read here.
        return (PairInt*)(*(long*)_This + 0x10);
    }

    internal static float ReadAwrFloat(std.ViewAwr* _This)
    {
        // Reads the first 4 bytes of the ViewAwr object as a float; CastToFloatPointer gives a
        // pointer to the same bytes.
        return *(float*)_This;
    }

    internal static void DestroyXnXo(std.Record24Slot056* _This, std.xo* _Al)
    {
    }

    internal static void DestroyXsXr(std.Record24Slot081* _This, PassXr* _Al)
    {
    }

    /// <summary>
    /// Copies the 8-byte address from the IteratorAue slot into the IteratorAtw slot, so both then
    /// refer to the same node. _Dest is returned so the call can be chained.
    /// </summary>
    internal static std.IteratorAtw* CopyAueToAtw(std.IteratorAue* _Src, std.IteratorAtw* _Dest)
    {
        *(long*)_Dest = *(long*)_Src;
        return _Dest;
    }

    /// <summary>
    /// Returns raw storage sized for _Count elements of 24 bytes each.
    /// </summary>
    internal static std.NodeBdr* AllocateBdrArray(std.ViewBfv* _This, ulong _Count)
    {
        // 768614336404564650 is ulong.MaxValue divided by 24 and rounded down, the largest count
        // whose size fits. Larger counts become ulong.MaxValue, which is at least 4096 and so goes
        // to AllocateAligned. For example, 100 elements need 2400 bytes and come from new, while
        // 200 need 4800 and come from AllocateAligned.
        ulong _Ix = _Count <= 768614336404564650 ? _Count * 24 : ulong.MaxValue;
        // Requests of 4096 bytes (0x1000) or more go through AllocateAligned, and smaller non-zero requests
        // go through new. A count of zero allocates nothing and returns null, so callers must
        // accept a null array for an empty request.
        void* _Ptr_user = _Ix >= 0x1000 ? AllocateAligned(_Ix) : _Ix != 0 ? @new(_Ix) : null;
        return (std.NodeBdr*)_Ptr_user;
    }

    internal static unsafe float* CastToFloatPointer(std.ViewAwr* _This)
    {
        return (float*)_This;
    }

    internal static std.NodeBej* AllocateBejArray(std.ViewBgd* _This, ulong _Count)
    {
        // 576460752303423487 is ulong.MaxValue divided by 32 and rounded down (2^59 - 1); counts
        // above it saturate to ulong.MaxValue instead of wrapping. For example, 10 elements need
        // 320 bytes and come from new.
        ulong _Ix = _Count <= 576460752303423487 ? _Count * 32 : ulong.MaxValue;
        // This uses the same three-way split as the 24-byte allocator. At 4096 bytes or more the
        // request goes to AllocateAligned, below that to new, and zero gives null.
        void* _Ptr_user = _Ix >= 0x1000 ? AllocateAligned(_Ix) : _Ix != 0 ? @new(_Ix) : null;
        return (std.NodeBej*)_Ptr_user;
    }

    internal static std.NodeBeo* AllocateBeoArray(std.ViewBgh* _This, ulong _Count)
    {
        // Uses the same 32-byte sizing and saturation bound as AllocateBejArray.
        ulong _Ix = _Count <= 576460752303423487 ? _Count * 32 : ulong.MaxValue;
        // Zero elements give null rather than a zero-length block, and 128 or more elements (4096
        // bytes) take the AllocateAligned path.
        void* _Ptr_user = _Ix >= 0x1000 ? AllocateAligned(_Ix) : _Ix != 0 ? @new(_Ix) : null;
        return (std.NodeBeo*)_Ptr_user;
    }

    internal static unsafe float* CastToFloatPointerBak(std.ComparerBak* _This)
    {
        // Reinterprets the comparer object so that its first 4 bytes read as a float.
        return (float*)_This;
    }

    internal static unsafe float* CastToFloatPointerBgt(std.ViewBgt* _This)
    {
        // Gives direct access to the float that ConstructBgtFromFloat stores at offset zero.
        return (float*)_This;
    }

    internal static std.BufferAxm* IdentityAxmPointer(std.BufferAxm* _Ptr)
    {
        return _Ptr;
    }

    internal static std.NodeAuc* IdentityAucArg(std.NodeAuc* _Arg)
    {
        return _Arg;
    }

    internal static std.NodeAud* IdentityAudArg(std.NodeAud* _Arg)
    {
        return _Arg;
    }

    internal static std.IteratorAtw* IdentityAtwArg(std.IteratorAtw* _Arg)
    {
        return _Arg;
    }

    internal static std.ListBbh* IdentityBbhPointer(std.ListBbh* _Val)
    {
        return _Val;
    }

    internal static std.ans* IdentityAnsPointer(std.ans* _Val)
    {
        return _Val;
    }

    internal static std.NodeLinkAzf* IdentityAzfPointer(std.NodeLinkAzf* _Val)
    {
        return _Val;
    }

    internal static std.ListBbp* IdentityBbpPointer(std.ListBbp* _Val)
    {
        return _Val;
    }

    internal static std.ListBbv* IdentityBbvPointer(std.ListBbv* _Val)
    {
        return _Val;
    }

    internal static std.NodeBbo** IdentityBboArgPointer(std.NodeBbo** _Arg)
    {
        return _Arg;
    }

    internal static std.NodeBbu** IdentityBbuArgPointer(std.NodeBbu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* GetTgTargetInt(std.Record8Slot113* _It)
    {
        // Returns the int address stored in the iterator's first 8 bytes.
        return (int*)*(long*)_It;
    }

    internal static long MeasureIntRangeBy4Alt(int** _First, int** _Last)
    {
        // Uses the same 4-byte int count as MeasureIntRangeBy4 but takes no tag argument: 16 bytes
        // apart gives 4.
        return (*(long*)_Last - *(long*)_First) >> 2;
    }

    internal static unsafe int* OffsetTgIntPointer(std.Record8Slot113* _It, long _Off)
    {
        return (int*)*(long*)_It;
    }

    internal static void DestroyAenRange(std.Record8Slot125* _First, std.Record8Slot125* _Last)
    {
    }

    internal static std.ElementComparer IdentityAua(std.ElementComparer _Val)
    {
        // The argument arrives by value, so the caller receives a copy of the comparer passed in.
        return _Val;
    }

    /// <summary>
    /// Copies the DPoint address held in *_UIt into the slot, not the _UIt pointer itself.
    /// </summary>
    internal static void AssignAenFromDPoint(std.Record8Slot125* _It, DPoint** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static void DestroyAstRange(std.ast* _First, std.ast* _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EqualIntPointers(std.EqualToComparer* _This, int* _Left, int* _Right)
    {
        // Compares only the first int at each address, so both pointers must be valid to read. Two
        // different addresses holding equal values compare equal.
        return (_Left[0] == _Right[0] ? (byte)1 : (byte)0) != 0;
    }

    internal static int* IdentityIntPointer(int* _Arg)
    {
        return _Arg;
    }

    internal static void AssignAstFromIntPointer(std.ast* _It, int** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Empty body: this CopyTag overload also leaves the elements as they are.
    /// </summary>
    internal static void DestroyAsxRange(std.Record8Slot127* _First, std.Record8Slot127* _Last, std.CopyTag _Tag)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EqualDPoints(std.EqualToComparer* _This, DPoint* _Left, DPoint* _Right)
    {
        // The comparison is delegated to IsDPointEqual, so DPoint equality follows whatever rule IsDPointEqual
        // applies.
        return IsDPointEqual(_Left, _Right);
    }

    internal static void DestroyAtfRange(std.ValueIterator* _First, std.ValueIterator* _Last, std.CopyTag _Tag)
    {
    }

    internal static void DestroyAteRange(std.ate* _First, std.ate* _Last, std.CopyTag _Tag)
    {
    }

    internal static void DestroyAtiRange(std.Record8Slot134* _First, std.Record8Slot134* _Last)
    {
    }

    internal static void DestroyAtjRangeTagged(std.Record8Slot130* _First, std.Record8Slot130* _Last, std.CopyTag _Tag)
    {
    }

    internal static QEdge** CopyQEdgeRangeToDest(std.QEdgePointerVector* _This, QEdge** _First, QEdge** _Last, QEdge** _Dest)
    {
        // The vector pointer is cast and passed as the allocator argument, so the TreeNodeAzl view
        // is taken at the vector's own address. The return value is the destination end reported
        // by UninitializedCopyQEdgePointers.
        return UninitializedCopyQEdgePointers(_First, _Last, _Dest, (std.TreeNodeAzl*)_This);
    }

    internal static void DestroyAtmRangeTagged(std.Record8Slot131* _First, std.Record8Slot131* _Last, std.CopyTag _Tag)
    {
    }

    internal static PairInt* IdentityPairIntPointer(PairInt* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the PointerTarget address in the holder's first 8 bytes and returns the holder.
    /// </summary>
    internal static std.TupleHolder* ConstructBjdFromVu(std.TupleHolder* _This, std.PointerTarget* _Val)
    {
        *(long*)_This = (long)_Val;
        return _This;
    }

    internal static std.IteratorAuz* IdentityAuzPointer(std.IteratorAuz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same single-slot store for an int pointer.
    /// </summary>
    internal static std.IntTupleHolder* ConstructBjeFromInt(std.IntTupleHolder* _This, int* _Val)
    {
        *(long*)_This = (long)_Val;
        return _This;
    }

    internal static void DestroyVuRangeTagged(std.PointerTarget** _First, std.PointerTarget** _Last, std.CopyTag _Tag)
    {
    }

    internal static void DestroyWgRangeTagged(std.ContainerBase** _First, std.ContainerBase** _Last, std.CopyTag _Tag)
    {
    }

    internal static std.ContainerBase* CopyWgRangeToDest(std.PointVectorList* _This, std.ContainerBase* _First, std.ContainerBase* _Last, std.ContainerBase* _Dest)
    {
        // As in CopyQEdgeRangeToDest, the container pointer also serves as the allocator argument
        // through a cast at the same address.
        return UninitializedCopyPointVectors(_First, _Last, _Dest, (std.ContainerAllocator*)_This);
    }

    internal static std.HandleAtl* IdentityAtlPointer(std.HandleAtl* _Arg)
    {
        return _Arg;
    }

    internal static std.IteratorAtq* IdentityAtqPointer(std.IteratorAtq* _Arg)
    {
        return _Arg;
    }

    internal static void ReleasePolygonRegion(std.ListBbk* __unnamed000, polygonRegion* _Ptr)
    {
        // The region pointer is released through the ContainerBase path in DestroyPointVector. The allocator
        // argument is not used.
        DestroyPointVector((std.ContainerBase*)_Ptr);
    }

    /// <summary>
    /// Only the ContainerBase pointer reaches DestroyPointVector; the allocator parameter plays no
    /// part.
    /// </summary>
    internal static void ReleaseWgPointer(std.ContainerAllocator* __unnamed000, std.ContainerBase* _Ptr)
    {
        DestroyPointVector(_Ptr);
    }

    internal static std.atn* IdentityAtnPointer(std.atn* _Arg)
    {
        return _Arg;
    }
}
