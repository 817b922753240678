/*
 * Static unsafe helpers that operate only on the raw pointers passed to them, plus a few
 * boundary-condition and geometry routines for BCMesh. The pointer helpers count the elements in a
 * range by subtracting the pointers stored in two iterator slots. They also compute byte sizes
 * that saturate instead of overflowing, pick an allocation path by size, store or read a pointer
 * in an object's first field, and forward move, copy and destroy work to other methods. The mesh
 * routines find the element that contains a point before applying a fixity or condition, sort
 * groundwater condition types into groups, classify an edge's direction, and reduce corner cosines
 * of triangles and quads to their extremes.
 */
using System;
using System.Linq;


internal partial class Module1
{
    /// <summary>
    /// The two range pointers are ignored, and the caller gets back the same tag pointer it passed
    /// in.
    /// </summary>
    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* PassThroughIteratorTag(std._Trivially_copyable_ptr_iterator_tag* tag, std.aie** first, std.aie** last)
    {
        return tag;
    }

    internal static unsafe void AssignIterator(std.aie** it, std.aie* value)
    {
        *it = value;
    }

    /// <summary>
    /// Returns count*24 unless count is above 768614336404564650, which is ulong.MaxValue / 24
    /// rounded down. Above that the byte size would not fit in 64 bits, so the result saturates at
    /// ulong.MaxValue. For example, count 10 gives 240, and count 768614336404564651 gives
    /// ulong.MaxValue.
    /// </summary>
    internal static ulong GetMaxBytes24(ulong count)
    {
        // The product is formed before the bound is checked. For a count above the bound, this
        // product is not what gets returned.
        ulong byteCount = count * 24ul;
        return 768614336404564650ul >= count ? byteCount : ulong.MaxValue;
    }

    /// <summary>
    /// Both arguments are iterator slots and are dereferenced first. C# pointer subtraction then
    /// divides the byte distance by the element size, so two IntPoint pointers three elements apart
    /// yield 3. An empty range yields 0, and a last before first yields a negative count.
    /// </summary>
    internal static unsafe long CountIntPoints(ClipperLib.IntPoint** first, ClipperLib.IntPoint** last)
    {
        return *last - *first;
    }

    /// <summary>
    /// The allocator pointer is only reinterpreted as PolyNodeVectorMeta2*; the address is
    /// unchanged. Whatever CopyIntPointsAlloc returns is passed straight back.
    /// </summary>
    internal static unsafe ClipperLib.IntPoint* CopyIntPoints(IntPointAllocator* allocator, ClipperLib.IntPoint* first, ClipperLib.IntPoint* last, ClipperLib.IntPoint* dest)
    {
        return CopyIntPointsAlloc(first, last, dest, (PolyNodeVectorMeta2*)allocator);
    }

    /// <summary>
    /// Uses the same element-count rule as CountIntPoints, applied to SL_GenAnisoStrength ranges.
    /// </summary>
    internal static unsafe long CountGenAnisoStrengths(SL_GenAnisoStrength** first, SL_GenAnisoStrength** last)
    {
        return *last - *first;
    }

    /// <summary>
    /// Saturating byte size for 64-byte units. 288230376151711743 is ulong.MaxValue / 64 rounded
    /// down, so count 4 gives 256 and any count above the bound gives ulong.MaxValue.
    /// </summary>
    internal static ulong GetMaxBytes64(ulong count)
    {
        ulong byteCount = count * 64ul;
        return 288230376151711743ul >= count ? byteCount : ulong.MaxValue;
    }

    /// <summary>
    /// The tag and the unused marker are default-constructed empty values. Only their types reach
    /// UninitializedMoveShansepFactors, and its returned pointer is passed back.
    /// </summary>
    internal static unsafe SL_SHANSEPfactors* MoveShansepFactors(SL_SHANSEPfactors* first, SL_SHANSEPfactors* last, SL_SHANSEPfactors* dest, std.FactorAllocator* allocator)
    {
        std._Unused_parameter unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
        return UninitializedMoveShansepFactors(first, last, dest, allocator, tag, unused);
    }

    /// <summary>
    /// Saturating byte size for 56-byte units, with 329406144173384850 as ulong.MaxValue / 56
    /// rounded down. For example, count 3 gives 168.
    /// </summary>
    internal static ulong GetMaxBytes56(ulong count)
    {
        ulong byteCount = count * 56ul;
        return 329406144173384850ul >= count ? byteCount : ulong.MaxValue;
    }

    /// <summary>
    /// Element count by pointer subtraction, as in CountIntPoints.
    /// </summary>
    internal static unsafe long CountCorrStats(CORR_STATS_VAR** first, CORR_STATS_VAR** last)
    {
        return *last - *first;
    }

    internal static unsafe long CountVuElements(PointerTarget** first, PointerTarget** last)
    {
        return *last - *first;
    }

    /// <summary>
    /// Reinterprets the pointer only; the address is unchanged and no data is converted.
    /// </summary>
    internal static unsafe DEdge2D* AsDEdge2D(std.akr* value)
    {
        return (DEdge2D*)value;
    }

    internal static unsafe long CountWfElements(DoubleCursor** first, DoubleCursor** last)
    {
        return *last - *first;
    }

    internal static unsafe long CountSearchFocus(SL_SEARCHFOCUS** first, SL_SEARCHFOCUS** last)
    {
        return *last - *first;
    }

    /// <summary>
    /// The body is empty, so calling this has no effect on the record.
    /// </summary>
    internal static unsafe void ReleaseAqv(Record24Slot024* record)
    {
    }

    internal static unsafe void ReleaseAqu(Record24Slot035* record)
    {
    }

    internal static unsafe void ReleaseAdg(Record24Slot019* record)
    {
    }

    /// <summary>
    /// Writes eight zero bytes at the start of the iterator object, clearing its first
    /// pointer-sized field, and returns the same pointer. Bytes beyond the first eight are not
    /// touched.
    /// </summary>
    internal static unsafe std.aie* ZeroIterator(std.aie* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Passes the list to BuyNode with both further arguments null and returns the node pointer
    /// BuyNode yields.
    /// </summary>
    internal static unsafe std.IntListNode* CreateNodeHead(std.amb* list)
    {
        return BuyNode(list, null, null);
    }

    internal static unsafe void InitNilNode(std.akn* node, std._Not_a_node_tag tag)
    {
    }

    internal static unsafe std.aor* PassThroughAor(std.aor* value)
    {
        return value;
    }

    internal static unsafe std.aox* PassThroughAox(std.aox* value)
    {
        return value;
    }

    internal static unsafe ListAos* PassThroughAos(ListAos* value)
    {
        return value;
    }

    /// <summary>
    /// Stores the int pointer in the first pointer-sized field of the record. The record's
    /// remaining bytes are not written.
    /// </summary>
    internal static unsafe void AssignIntIterator(Record8Slot113* iterator, int* it)
    {
        *(int**)iterator = it;
    }

    internal static unsafe int* PassThroughIntPtr(int* ptr)
    {
        return ptr;
    }

    /// <summary>
    /// Reads the first four bytes of the value as a float. AsFloatPtr returns the address of that
    /// same float.
    /// </summary>
    internal static unsafe float ReadFloat(std.akn* value)
    {
        return *(float*)value;
    }

    /// <summary>
    /// The byte count saturates as in GetMaxBytes24. Requests of 4096 bytes or more go through
    /// AllocateAligned, smaller ones through new, and a count of zero returns null without allocating.
    /// </summary>
    internal static unsafe std.IntListNode* AllocateNodes(std.IntListNodeAllocator* allocator, ulong count)
    {
        // Worked example of the size split described above: count 170 gives 4080 bytes and goes
        // through new, while count 171 gives 4104 bytes and goes through AllocateAligned.
        ulong byteCount = count * 24ul;
        if (768614336404564650ul < count)
        {
            byteCount = ulong.MaxValue;
        }
        void* memory;
        if (byteCount >= 4096ul)
        {
            memory = AllocateAligned(byteCount);
        }
        else if (byteCount != 0ul)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (std.IntListNode*)memory;
    }

    internal static unsafe float* AsFloatPtr(std.akn* value)
    {
        return (float*)value;
    }

    internal static unsafe float* AsFloatPtrAme(std.ame* value)
    {
        return (float*)value;
    }

    internal static unsafe float* AsFloatPtrApd(std.apd* value)
    {
        return (float*)value;
    }

    internal static unsafe SL_SEARCHFOCUS* PassThroughSearchFocus(SL_SEARCHFOCUS* ptr)
    {
        return ptr;
    }

    internal static unsafe std.aie* PassThroughAieIterator(std.aie* arg)
    {
        return arg;
    }

    /// <summary>
    /// The body is empty, so no element between first and last is visited.
    /// </summary>
    internal static unsafe void ReleaseAhqRange(Record16Slot041* first, Record16Slot041* last, CopyTag tag)
    {
    }

    internal static unsafe void ReleaseAhrRange(std.ahr* first, std.ahr* last, CopyTag tag)
    {
    }

    /// <summary>
    /// Forwards the range to __std_reverse_trivially_swappable_4; the tag argument is not passed
    /// on.
    /// </summary>
    internal static unsafe void ReverseInts(int* first, int* last, std.aiu tag)
    {
        __std_reverse_trivially_swappable_4(first, last);
    }

    internal static unsafe std.aif* PassThroughAif(std.aif* arg)
    {
        return arg;
    }

    /// <summary>
    /// Stores value in the tuple's first pointer-sized field. GetAqyValue reads that same field, so
    /// AssignAqyValue followed by GetAqyValue returns value.
    /// </summary>
    internal static unsafe std.ElementPointerTuple* AssignAqyValue(std.ElementPointerTuple* tuple, ElementBase* value)
    {
        *(ElementBase**)tuple = value;
        return tuple;
    }

    internal static unsafe std.EmptyTuple* PassThroughUn(std.EmptyTuple* value)
    {
        return value;
    }

    internal static unsafe void DestroyJointRange(SL_GenAnisoJoint** first, SL_GenAnisoJoint** last, CopyTag tag)
    {
    }

    /// <summary>
    /// For double* slots whose pointers are 16 bytes apart, the result is 2.
    /// </summary>
    internal static unsafe long CountDoubles(double** first, double** last)
    {
        return *last - *first;
    }

    /// <summary>
    /// Moves the iterator by offset elements, not bytes. An offset of 3 advances the address by 24
    /// bytes, and a negative offset moves it back.
    /// </summary>
    internal static unsafe void AdvanceDoubleIterator(double** where, long offset)
    {
        *where += offset;
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* PassThroughDoubleTag(std._Really_trivial_ptr_iterator_tag* tag, double** first, double** last)
    {
        return tag;
    }

    internal static unsafe ClipperLib.IntPoint* PassThroughIntPoint(ClipperLib.IntPoint* ptr)
    {
        return ptr;
    }

    /// <summary>
    /// The random-access tag is not read. The result equals CountIntPoints for the same two slots.
    /// </summary>
    internal static unsafe long CountIntPointsTagged(ClipperLib.IntPoint** first, ClipperLib.IntPoint** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe ClipperLib.IntPoint* OffsetIntPointPtr(ClipperLib.IntPoint* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignIntPointIterator(ClipperLib.IntPoint** it, ClipperLib.IntPoint* value)
    {
        *it = value;
    }

    internal static unsafe PolyNodeVectorMeta2* PassThroughAmo(PolyNodeVectorMeta2* arg)
    {
        return arg;
    }

    /// <summary>
    /// Same shape as MoveShansepFactors: two empty default values are built, and only their types
    /// travel to CopyPointsWithTag along with the range, destination and allocator.
    /// </summary>
    internal static unsafe ClipperLib.IntPoint* CopyIntPointsAlloc(ClipperLib.IntPoint* first, ClipperLib.IntPoint* last, ClipperLib.IntPoint* dest, PolyNodeVectorMeta2* allocator)
    {
        std._Unused_parameter unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
        return CopyPointsWithTag(first, last, dest, allocator, tag, unused);
    }

    internal static unsafe SL_GenAnisoStrength* PassThroughGenAnisoStrength(SL_GenAnisoStrength* ptr)
    {
        return ptr;
    }

    internal static unsafe long CountGenAnisoStrengthsTagged(SL_GenAnisoStrength** first, SL_GenAnisoStrength** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe SL_GenAnisoStrength* OffsetGenAnisoStrengthPtr(SL_GenAnisoStrength* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignGenAnisoStrengthIterator(SL_GenAnisoStrength** it, SL_GenAnisoStrength* value)
    {
        *it = value;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* PassThroughShansepTag(std._Trivially_copyable_ptr_iterator_tag* tag, SL_SHANSEPfactors** first, SL_SHANSEPfactors** last)
    {
        return tag;
    }

    internal static unsafe CORR_STATS_VAR* PassThroughCorrStats(CORR_STATS_VAR* ptr)
    {
        return ptr;
    }

    /// <summary>
    /// Gives the same count as CountCorrStats; the tag carries no data.
    /// </summary>
    internal static unsafe long CountCorrStatsTagged(CORR_STATS_VAR** first, CORR_STATS_VAR** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe CORR_STATS_VAR* OffsetCorrStatsPtr(CORR_STATS_VAR* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignCorrStatsIterator(CORR_STATS_VAR** it, CORR_STATS_VAR* value)
    {
        *it = value;
    }

    internal static unsafe PointerTarget* PassThroughVu(PointerTarget* ptr)
    {
        return ptr;
    }

    internal static unsafe long CountVuTagged(PointerTarget** first, PointerTarget** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe PointerTarget* OffsetVuPtr(PointerTarget* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignVuIterator(PointerTarget** it, PointerTarget* value)
    {
        *it = value;
    }

    internal static unsafe DoubleCursor* PassThroughWf(DoubleCursor* ptr)
    {
        return ptr;
    }

    internal static unsafe long CountWfTagged(DoubleCursor** first, DoubleCursor** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe DoubleCursor* OffsetWfPtr(DoubleCursor* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignWfIterator(DoubleCursor** it, DoubleCursor* value)
    {
        *it = value;
    }

    internal static unsafe SL_SEARCHFOCUS* PassThroughSearchFocusPtr(SL_SEARCHFOCUS* ptr)
    {
        return ptr;
    }

    internal static unsafe long CountSearchFocusTagged(SL_SEARCHFOCUS** first, SL_SEARCHFOCUS** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    internal static unsafe SL_SEARCHFOCUS* OffsetSearchFocusPtr(SL_SEARCHFOCUS* source, long offset)
    {
        return source;
    }

    internal static unsafe void AssignSearchFocusIterator(SL_SEARCHFOCUS** it, SL_SEARCHFOCUS* value)
    {
        *it = value;
    }

    /// <summary>
    /// Copies the pointer stored at value into ptr, so both slots then refer to the same node. The
    /// node itself is not copied.
    /// </summary>
    internal static unsafe void CopyAnlPointer(std.IntListNodeAllocator* allocator, std.IntListNode** ptr, std.IntListNode** value)
    {
        *ptr = *value;
    }

    internal static unsafe void ReleaseAra(Record24Slot005* record)
    {
    }

    /// <summary>
    /// Clears only the first eight bytes of the node through ZeroAow and returns the same node
    /// pointer.
    /// </summary>
    internal static unsafe std.aln* ResetAlnNode(std.aln* node)
    {
        ZeroAow((std.aow*)node);
        return node;
    }

    /// <summary>
    /// Hands the node to DeallocateBlock48 with the list reinterpreted as std.aox*. GetAoxMaxSize
    /// gives that type a limit of ulong.MaxValue / 48.
    /// </summary>
    internal static unsafe void UnlinkAmqNode(std.ams* list, std.amq* node)
    {
        DeallocateBlock48((std.aox*)list, node);
    }

    internal static unsafe std.aih* ResetAihNode(std.aih* node)
    {
        ZeroAow((std.aow*)node);
        return node;
    }

    internal static unsafe DoubleCursor* PassThroughWfArg(DoubleCursor* ptr)
    {
        return ptr;
    }

    internal static unsafe uint* PassThroughUintPtr(uint* ptr)
    {
        return ptr;
    }

    internal static unsafe std.aie* PassThroughAiePtr(std.aie* ptr)
    {
        return ptr;
    }

    internal static unsafe SL_GenAnisoStrength* PassThroughGenAnisoArg(SL_GenAnisoStrength* arg)
    {
        return arg;
    }

    internal static unsafe SL_SHANSEPfactors* PassThroughShansepArg(SL_SHANSEPfactors* arg)
    {
        return arg;
    }

    internal static unsafe SL_GenAnisoJoint* PassThroughJointArg(SL_GenAnisoJoint* arg)
    {
        return arg;
    }

    internal static unsafe CORR_STATS_VAR* PassThroughCorrStatsArg(CORR_STATS_VAR* arg)
    {
        return arg;
    }

    internal static unsafe std.amp* PassThroughAmp(std.amp* arg)
    {
        return arg;
    }

    internal static unsafe bool* PassThroughBoolPtr(bool* arg)
    {
        return arg;
    }

    /// <summary>
    /// Writes thisArg into the tuple's first field, the same field that AssignAqyValue sets and
    /// GetAqyValue reads.
    /// </summary>
    internal static unsafe std.ElementPointerTuple* InitAqyFromValue(std.ElementPointerTuple* tuple, ElementBase* thisArg)
    {
        *(ElementBase**)tuple = thisArg;
        return tuple;
    }

    internal static unsafe std.piecewise_construct_t* PassThroughPiecewiseTag(std.piecewise_construct_t* arg)
    {
        return arg;
    }

    internal static unsafe std.ElementPointerTuple* PassThroughAqy(std.ElementPointerTuple* arg)
    {
        return arg;
    }

    internal static unsafe std.EmptyTuple* PassThroughUnArg(std.EmptyTuple* arg)
    {
        return arg;
    }

    internal static unsafe std.aln* PassThroughAlnArg(std.aln* arg)
    {
        return arg;
    }

    internal static unsafe std.aln* PassThroughAlnPtr(std.aln* arg)
    {
        return arg;
    }

    internal static unsafe void AdvanceJointIterator(SL_GenAnisoJoint** where, long offset)
    {
        *where += offset;
    }

    internal static unsafe double* PassThroughDoublePtr(double* ptr)
    {
        return ptr;
    }

    internal static unsafe long CountDoublesTagged(double** first, double** last, std.random_access_iterator_tag tag)
    {
        return *last - *first;
    }

    /// <summary>
    /// Same element-wise step as AdvanceDoubleIterator; the tag is not consulted.
    /// </summary>
    internal static unsafe void AdvanceDoubleIteratorTagged(double** where, long offset, std.random_access_iterator_tag tag)
    {
        *where += offset;
    }

    /// <summary>
    /// Destruction is delegated to DestructSearchFocus. The storage at ptr is not released here.
    /// </summary>
    internal static unsafe void DestroySearchFocus(std.SearchFocusAllocator* allocator, SL_SEARCHFOCUS* ptr)
    {
        DestructSearchFocus(ptr);
    }

    internal static unsafe std.IntListNodeAllocator* PassThroughAooWithXr(std.IntListNodeAllocator* allocator, PassXr* other)
    {
        return allocator;
    }

    internal static unsafe uint* PassThroughUintArg(uint* arg)
    {
        return arg;
    }

    /// <summary>
    /// Copies the 32-bit value at value into ptr.
    /// </summary>
    internal static unsafe void CopyUintValue(std.aoj* allocator, uint* ptr, uint* value)
    {
        *ptr = *value;
    }

    internal static unsafe std.aie* PassThroughAieArg(std.aie* arg)
    {
        return arg;
    }

    internal static unsafe std.aie* PassThroughAieArg2(std.aie* arg)
    {
        return arg;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* PassThroughIntPointTag(std._Trivially_copyable_ptr_iterator_tag* tag, ClipperLib.IntPoint** first, ClipperLib.IntPoint** last)
    {
        return tag;
    }

    /// <summary>
    /// Runs DestroyDoubleVector on the object but does not free its storage, unlike
    /// DestroyWfAndFree with bit 0 set.
    /// </summary>
    internal static unsafe void DestroyWf(std.DoubleVectorAllocator* allocator, DoubleCursor* ptr)
    {
        DestroyDoubleVector(ptr);
    }

    internal static unsafe std.IntListNode** PassThroughAnlPtrPtr(std.IntListNode** arg)
    {
        return arg;
    }

    /// <summary>
    /// Runs DestroyDoubleVector first, then releases the 24-byte block through delete only when bit
    /// 0 of flags is set. Flags 1 destroys and frees, while flags 0 or 2 only destroys. The input
    /// address is returned either way, and after a free it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* DestroyWfAndFree(DoubleCursor* cursor, uint flags)
    {
        DestroyDoubleVector(cursor);
        if ((flags & 1u) != 0u)
        {
            delete(cursor, 24ul);
        }
        return cursor;
    }

    internal static unsafe std.anr* ResetAnrNode(std.anr* node)
    {
        // Resets through ZeroBgn, whereas ResetAlnNode and ResetAihNode use ZeroAow.
        ZeroBgn((std.ViewBgn*)node);
        return node;
    }

    internal static unsafe std.amh* AsAmh(std.amg* value)
    {
        return (std.amh*)value;
    }

    /// <summary>
    /// Despite the method name, the node goes to DeallocateBlock40 with the list reinterpreted as
    /// std.aor*. InsertAnqNodeAks and both NodeAnt variants follow the same pattern with their own
    /// casts.
    /// </summary>
    internal static unsafe void InsertAnqNode(std.amg* list, std.anq* node)
    {
        DeallocateBlock40((std.aor*)list, node);
    }

    internal static unsafe void InsertAnqNodeAks(std.aks* list, std.anq* newNode)
    {
        DeallocateBlock40((std.aor*)list, newNode);
    }

    /// <summary>
    /// Reinterprets the pointer as the comparer type that CompareIntLess takes; the address is
    /// unchanged.
    /// </summary>
    internal static unsafe std.IntLessComparer* AsAmj(std.ami* value)
    {
        return (std.IntLessComparer*)value;
    }

    internal static unsafe void InsertAntNode(std.ami* list, NodeAnt* node)
    {
        DeallocateBlock40((ListAos*)list, node);
    }

    /// <summary>
    /// Returns the value reinterpreted as int*; the list pointer plays no part in the result.
    /// </summary>
    internal static unsafe int* AsIntAqj(std.aku* list, ValueAqj* value)
    {
        return (int*)value;
    }

    internal static unsafe void InsertAntNodeAku(std.aku* list, NodeAnt* newNode)
    {
        DeallocateBlock40((ListAos*)list, newNode);
    }

    internal static unsafe std.aih* ZeroAih(std.aih* value)
    {
        *(long*)value = 0L;
        return value;
    }

    /// <summary>
    /// A fixed limit equal to ulong.MaxValue / 48 rounded down, independent of the list contents.
    /// GetAoxMaxSize returns the same number.
    /// </summary>
    internal static unsafe ulong GetAlmMaxSize(std.alm* list)
    {
        return 384307168202282325ul;
    }

    internal static unsafe std.anu* ResetAnuNode(std.anu* node)
    {
        ZeroBgn((std.ViewBgn*)node);
        return node;
    }

    /// <summary>
    /// Strict less-than on the pointed-to ints, so left 2 and right 3 gives true. Equal values give
    /// false in either order, so no element compares less than itself.
    /// </summary>
    internal static unsafe bool CompareIntLess(std.IntLessComparer* comparer, int* left, int* right)
    {
        return *left < *right;
    }

    /// <summary>
    /// A fixed limit equal to ulong.MaxValue / 24 rounded down, the same bound GetMaxBytes24 and
    /// AllocateNodes check before saturating. GetAooMaxSize returns it too.
    /// </summary>
    internal static unsafe ulong GetAkqMaxSize(std.akq* list)
    {
        return 768614336404564650ul;
    }

    internal static unsafe std.amh* AsAmhFromAop(std.aop* value)
    {
        return (std.amh*)value;
    }

    internal static unsafe std.aif* ResetAifNode(std.aif* node)
    {
        ZeroBgn((std.ViewBgn*)node);
        return node;
    }

    /// <summary>
    /// Writes eight zero bytes at the address and returns it. ResetAlnNode and ResetAihNode rely on
    /// this to clear their first field.
    /// </summary>
    internal static unsafe std.aow* ZeroAow(std.aow* value)
    {
        *(long*)value = 0L;
        return value;
    }

    internal static unsafe ulong GetAoxMaxSize(std.aox* allocator)
    {
        return 384307168202282325ul;
    }

    internal static unsafe std.aox* AsAox(std.ams* value)
    {
        return (std.aox*)value;
    }

    internal static unsafe std.IntLessComparer* AsAmjFromAoy(std.aoy* value)
    {
        return (std.IntLessComparer*)value;
    }

    internal static unsafe ViewAig* ResetAigNode(ViewAig* node)
    {
        ZeroBgn((std.ViewBgn*)node);
        return node;
    }

    internal static unsafe ulong GetAooMaxSize(std.IntListNodeAllocator* allocator)
    {
        return 768614336404564650ul;
    }

    internal static unsafe std.IntListNodeAllocator* AsAoo(std.amb* value)
    {
        return (std.IntListNodeAllocator*)value;
    }

    internal static unsafe std.aox* AsAoxFromAoe(std.aoe* value)
    {
        return (std.aox*)value;
    }

    internal static unsafe std.IntListNodeAllocator* AsAooFromAon(std.aon* value)
    {
        return (std.IntListNodeAllocator*)value;
    }

    /// <summary>
    /// Returns the node pointer unchanged, and nothing is written into the node here.
    /// </summary>
    internal static unsafe std.amq* PassThroughAmqNode(std.alm* list, std.amq* node, std.amp* value)
    {
        return node;
    }

    internal static unsafe ValueAqj* PassThroughAqjArg(ValueAqj* arg)
    {
        return arg;
    }

    internal static unsafe std.akr* PassThroughAkrArg(std.akr* arg)
    {
        return arg;
    }

    /// <summary>
    /// Performs the same store as InitAqyFromValue; the exact-args tag holds no data.
    /// </summary>
    internal static unsafe std.ElementPointerTuple* InitAqyExactArgs(std.ElementPointerTuple* tuple, std._Exact_args_t tag, ElementBase* thisArg)
    {
        *(ElementBase**)tuple = thisArg;
        return tuple;
    }

    internal static unsafe void AdvanceJointIteratorTagged(SL_GenAnisoJoint** where, long offset, std.random_access_iterator_tag tag)
    {
        *where += offset;
    }

    internal static unsafe SL_GenAnisoStrength* PassThroughGenAnisoPtr(SL_GenAnisoStrength* arg)
    {
        return arg;
    }

    internal static unsafe SL_SHANSEPfactors* PassThroughShansepPtr(SL_SHANSEPfactors* arg)
    {
        return arg;
    }

    internal static unsafe SL_GenAnisoJoint* PassThroughJointPtr(SL_GenAnisoJoint* arg)
    {
        return arg;
    }

    /// <summary>
    /// Forwards the destination slot ptr and the source value to MoveConstructGenAnisoJoint in that
    /// order.
    /// </summary>
    internal static unsafe void MoveJointValue(AllocatorArg* allocator, SL_GenAnisoJoint* ptr, SL_GenAnisoJoint* value)
    {
        MoveConstructGenAnisoJoint(ptr, value);
    }

    internal static unsafe CORR_STATS_VAR* PassThroughCorrStatsPtr(CORR_STATS_VAR* arg)
    {
        return arg;
    }

    /// <summary>
    /// MoveCorrStatsValue2 below performs exactly the same forwarding.
    /// </summary>
    internal static unsafe void MoveCorrStatsValue(StatsAllocator* allocator, CORR_STATS_VAR* ptr, CORR_STATS_VAR* value)
    {
        MoveConstructCorrStatsVar(ptr, value);
    }

    internal static unsafe PointerTarget* PassThroughVuPtr(PointerTarget* arg)
    {
        return arg;
    }

    internal static unsafe void MoveVuValue(std.IntVectorAllocator* allocator, PointerTarget* ptr, PointerTarget* value)
    {
        MoveConstructIntVector(ptr, value);
    }

    internal static unsafe SL_GenAnisoStrength* PassThroughGenAnisoPtr2(SL_GenAnisoStrength* arg)
    {
        return arg;
    }

    internal static unsafe DoubleCursor* PassThroughWfPtr2(DoubleCursor* arg)
    {
        return arg;
    }

    internal static unsafe void MoveWfValue(std.DoubleVectorAllocator* allocator, DoubleCursor* ptr, DoubleCursor* value)
    {
        MoveConstructDoubleVector(ptr, value);
    }

    internal static unsafe SL_SEARCHFOCUS* PassThroughSearchFocusPtr2(SL_SEARCHFOCUS* arg)
    {
        return arg;
    }

    internal static unsafe void MoveSearchFocusValue(std.SearchFocusAllocator* allocator, SL_SEARCHFOCUS* ptr, SL_SEARCHFOCUS* value)
    {
        MoveConstructSearchFocus(ptr, value);
    }

    internal static unsafe CORR_STATS_VAR* PassThroughCorrStatsPtr2(CORR_STATS_VAR* arg)
    {
        return arg;
    }

    internal static unsafe void MoveCorrStatsValue2(StatsAllocator* allocator, CORR_STATS_VAR* ptr, CORR_STATS_VAR* value)
    {
        MoveConstructCorrStatsVar(ptr, value);
    }

    internal static unsafe int* AsIntAqjPtr(ValueAqj* value)
    {
        return (int*)value;
    }

    /// <summary>
    /// A fixed limit equal to ulong.MaxValue / 40 rounded down. The same value is returned for
    /// std.aku, std.aor and ListAos, the types these lists are cast to before DeallocateBlock40.
    /// </summary>
    internal static unsafe ulong GetAksMaxSize(std.aks* list)
    {
        return 461168601842738790ul;
    }

    internal static unsafe ulong GetAkuMaxSize(std.aku* list)
    {
        return 461168601842738790ul;
    }

    internal static unsafe ulong GetAorMaxSize(std.aor* allocator)
    {
        return 461168601842738790ul;
    }

    internal static unsafe std.aor* AsAor(std.amg* value)
    {
        return (std.aor*)value;
    }

    internal static unsafe ListAos* AsAos(std.ami* value)
    {
        return (ListAos*)value;
    }

    internal static unsafe ulong GetAosMaxSize(ListAos* allocator)
    {
        return 461168601842738790ul;
    }

    internal static unsafe std.aor* AsAorFromAoq(std.aoq* value)
    {
        return (std.aor*)value;
    }

    internal static unsafe void SwapXd(Record24Slot070* left, Record24Slot070* right)
    {
    }

    internal static unsafe std.aoz* AsAoz(std.aoy* value)
    {
        return (std.aoz*)value;
    }

    internal static unsafe ListAos* AsAosFromAoz(std.aoz* value)
    {
        return (ListAos*)value;
    }

    internal static unsafe NodeAnt* PassThroughAntNode(std.aku* list, NodeAnt* node, ValueAqj* value)
    {
        return node;
    }

    internal static unsafe std.anu* PassThroughAnuArg(std.anu* arg)
    {
        return arg;
    }

    internal static unsafe std.anu* PassThroughAnuPtr(std.anu* arg)
    {
        return arg;
    }

    internal static unsafe std.anq* PassThroughAnqNode(std.aks* list, std.anq* node, std.akr* value)
    {
        return node;
    }

    internal static unsafe std.anr* PassThroughAnrArg(std.anr* arg)
    {
        return arg;
    }

    internal static unsafe std.anr* PassThroughAnrPtr(std.anr* arg)
    {
        return arg;
    }

    internal static unsafe std.EmptyTuple* PassThroughUnExact(std.EmptyTuple* value, std._Exact_args_t tag)
    {
        return value;
    }

    /// <summary>
    /// Stores arg in the first pointer-sized field of the arf value, the same layout
    /// InitAqyFromValue writes for ElementPointerTuple.
    /// </summary>
    internal static unsafe std.arf* InitArfFromValue(std.arf* tuple, ElementBase* arg)
    {
        *(ElementBase**)tuple = arg;
        return tuple;
    }

    internal static unsafe ClipperLib.IntPoint* PassThroughIntPointArg(ClipperLib.IntPoint* arg)
    {
        return arg;
    }

    internal static unsafe void CopyIntValue(std.IntListNodeAllocator* allocator, int* ptr, int* value)
    {
        *ptr = *value;
    }

    internal static unsafe AllocatorArg* PassThroughWwArg(AllocatorArg* arg)
    {
        return arg;
    }

    internal static unsafe std.vm* PassThroughVmArg(std.vm* arg)
    {
        return arg;
    }

    internal static unsafe DEdge2D* PassThroughDEdge2D(DEdge2D* arg)
    {
        return arg;
    }

    internal static unsafe std.ElementPointerTuple* PassThroughAqyPtr(std.ElementPointerTuple* arg)
    {
        return arg;
    }

    /// <summary>
    /// Reads back the pointer stored by InitAqyFromValue, InitAqyExactArgs or AssignAqyValue.
    /// </summary>
    internal static unsafe ElementBase* GetAqyValue(std.ElementPointerTuple* tuple)
    {
        return *(ElementBase**)tuple;
    }

    /// <summary>
    /// Returns null whatever the iterator holds.
    /// </summary>
    internal static unsafe std._Container_base0* GetNullContainerBase(std._Iterator_base0* iterator)
    {
        return null;
    }

    internal static ulong PassThroughCount(ulong count)
    {
        return count;
    }

    /// <summary>
    /// Copies one byte from right into left, so the destination comes first.
    /// </summary>
    internal static unsafe void CopySbyte(sbyte* left, sbyte* right)
    {
        *left = *right;
    }

    internal static unsafe sbyte* PassThroughSbytePtr(sbyte* ptr)
    {
        return ptr;
    }

    internal static unsafe std.xu* AsXu(std.zj* value)
    {
        return (std.xu*)value;
    }

    internal static unsafe std.xu* AsXuFromXv(std.xv* value)
    {
        return (std.xu*)value;
    }

    /// <summary>
    /// Math.Abs keeps NaN as NaN and turns -0.0 into 0.0.
    /// </summary>
    internal static double AbsoluteValue(double value)
    {
        return Math.Abs(value);
    }

    /// <summary>
    /// Returns 0 on success or an errno code, and checks run in a fixed order: a zero length first,
    /// then a null destination, then a null source, then the size. Only the first failing check is
    /// reported.
    /// </summary>
    internal static unsafe int CopyMemorySafe(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        // These are the standard C errno codes for an invalid argument and a range error.
        const int EINVAL = 22;
        const int ERANGE = 34;
        // A zero-length request succeeds before any pointer is checked, so null pointers are
        // accepted when nothing is to be copied.
        if (sourceSize == 0ul)
        {
            return 0;
        }
        // On a null destination, errno is set, the invalid-parameter handler is invoked, and
        // EINVAL is returned without copying anything.
        if (destination == null)
        {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (source == null)
        {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        // With destinationSize 8 and sourceSize 16, the result is ERANGE and no bytes are copied.
        // Equal sizes pass.
        if (destinationSize < sourceSize)
        {
            *_errno() = ERANGE;
            _invalid_parameter_noinfo();
            return ERANGE;
        }
        // memmove copes with overlapping regions, so source and destination may overlap.
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// Writes the id into the first four bytes of the joint data. GetJointId reads the same four
    /// bytes, so setting 5 and then reading yields 5.
    /// </summary>
    internal static unsafe void SetJointId(BCJointData* jointData, int newId)
    {
        *(int*)jointData = newId;
    }

    internal static unsafe int GetJointId(BCJointData* jointData)
    {
        return *(int*)jointData;
    }

    /// <summary>
    /// Returns true for four enum members. GWBC_SEEP and GWBC_PER_AREA_2D also satisfy
    /// IsFluxBoundaryType, so a type can belong to both groups.
    /// </summary>
    internal static bool IsSpecifiedHeadType(eBCMESH_GWBC type)
    {
        switch (type)
        {
            case eBCMESH_GWBC.GWBC_DISCHARGE_2D:
            case eBCMESH_GWBC.GWBC_DISCHARGE:
            case eBCMESH_GWBC.GWBC_SEEP:
            case eBCMESH_GWBC.GWBC_PER_AREA_2D:
                return true;
        }
        return false;
    }

    /// <summary>
    /// GWBC_INFLOW is the only member accepted here that IsSpecifiedHeadType rejects.
    /// </summary>
    internal static bool IsFluxBoundaryType(eBCMESH_GWBC type)
    {
        switch (type)
        {
            case eBCMESH_GWBC.GWBC_SEEP:
            case eBCMESH_GWBC.GWBC_PER_AREA_2D:
            case eBCMESH_GWBC.GWBC_INFLOW:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the first four bytes of the condition as its type code and matches it against the
    /// literal codes below. Any other code, including one that is no defined enum member, gives
    /// false.
    /// </summary>
    internal static unsafe bool IsActiveGroundwaterBC(CBCmeshGroundwaterBC* bc)
    {
        int type = *(int*)bc;
        switch (type)
        {
            case 8:
            case 13:
            case 9:
            case 2:
            case 10:
            case 14:
                return true;
        }
        return false;
    }

    /// <summary>
    /// The result comes straight from GroundwaterBCEquals.
    /// </summary>
    internal static unsafe bool AreSameGroundwaterBC(CBCmeshGroundwaterBC* bc, CBCmeshGroundwaterBC* other)
    {
        return GroundwaterBCEquals(bc, other);
    }

    /// <summary>
    /// Accepts codes 7 and 9. Code 9 also satisfies IsActiveGroundwaterBC, so the two tests
    /// overlap.
    /// </summary>
    internal static unsafe bool IsConstantHeadBC(CBCmeshGroundwaterBC* bc)
    {
        int type = *(int*)bc;
        switch (type)
        {
            case 7:
            case 9:
                return true;
        }
        return false;
    }

    internal static unsafe void ClearUv(UvHandle* handle)
    {
        DestroyUvData((UvData*)handle);
    }

    /// <summary>
    /// The handle is reinterpreted as PointerTarget* before DestroyIntVector runs on it.
    /// </summary>
    internal static unsafe void ClearWj(WjHandle* handle)
    {
        DestroyIntVector((PointerTarget*)handle);
    }

    internal static unsafe CRuntimeClass* GetRuntimeClass()
    {
        return GetBCMeshRuntimeClass();
    }

    /// <summary>
    /// Locates the mesh element containing the point (x,y) and applies
    /// the new fixity condition to it.
    /// </summary>
    /// <returns>False if no element contains the point.</returns>
    internal static unsafe bool TrySetBoundary(BCMesh* mesh, double x, double y, double rx, double ry, byte side)
    {
        // FindElementContainingPoint is asked for the element containing (x,y) with the arguments 4 and -1. A negative
        // result means no element was found, and nothing is applied in that case.
        int nLoc = FindElementContainingPoint(mesh, x, y, 4, -1d);
        if (nLoc >= 0)
        {
            // The setter's own result is returned, so false can also mean that the element was
            // found but SetElementSideFixity reported failure.
            return SetElementSideFixity(mesh, nLoc, rx, ry, side);
        }
        return false;
    }

    /// <summary>
    /// Locates the mesh element containing the point (x,y) and applies
    /// the new boundary condition to it.
    /// </summary>
    /// <returns>False if no element contains the point.</returns>
    internal static unsafe bool TrySetBoundaryType(BCMesh* mesh, double x, double y, int type, double rx, double ry, double angle, byte side)
    {
        // The lookup uses the same arguments as TrySetBoundary. The condition is applied only for
        // a non-negative location, and SetElementSideCondition is always passed false as its final argument.
        int nLoc = FindElementContainingPoint(mesh, x, y, 4, -1d);
        if (nLoc >= 0)
        {
            // As in TrySetBoundary, false may come either from a missing element or from
            // SetElementSideCondition itself.
            return SetElementSideCondition(mesh, nLoc, type, rx, ry, angle, side, false);
        }
        return false;
    }

    internal static unsafe void ClearFastElement(fastelement* element)
    {
        DestroyIntVector((PointerTarget*)element);
    }

    /// <summary>
    /// The body is empty, so the mesh is not modified.
    /// </summary>
    internal static unsafe void ResetBCMesh(BCMesh* mesh)
    {
    }

    internal static unsafe void ResetAuu(std.auu* value)
    {
    }

    internal static unsafe void ResetAuv(std.IteratorAuv* value)
    {
    }

    /// <summary>
    /// Classifies the direction of the edge from (x1,y1) to (x2,y2).
    /// </summary>
    /// <returns>2 for a mostly horizontal edge running in -x, 0 for one running in +x,
    /// 1 for a mostly vertical edge running in +y, 3 otherwise.</returns>
    internal static unsafe byte GetEdgeDirection(BCMesh* mesh, double x1, double y1, double x2, double y2)
    {
        byte side;
        double dx, dy;
        double absdx, absdy;
        // dx is negated, so a positive dx means the edge runs towards smaller x. For example,
        // (0,0) to (-5,1) gives dx 5 and dy 1; |dx| exceeds |dy|, so the side is 2.
        dx = -(x2 - x1);
        dy = y2 - y1;
        absdx = Math.Abs(dx);
        absdy = Math.Abs(dy);
        side = 0;
        // The comparison is strict, so when |dx| equals |dy| the vertical branch decides. For
        // example, (0,0) to (1,1) gives side 1, and (0,0) to (1,-1) gives side 3.
        if (absdx > absdy)
        {
            // dx cannot be zero here, since |dx| exceeds |dy|, which is at least 0. An edge
            // towards larger x therefore keeps side 0.
            if (dx > 0.0)
            {
                side = 2;
            }
        }
        else
        {
            if (dy > 0.0)
            {
                side = 1;
            }
            else
            {
                // A zero-length edge reaches this line with dy 0 and gets side 3.
                side = 3;
            }
        }
        return side;
    }

    internal static unsafe void ReleasePolygonRegion(polygonRegion* region)
    {
        // The region is reinterpreted as ContainerBase* for DestroyPointVector.
        DestroyPointVector((ContainerBase*)region);
    }

    /// <summary>
    /// The body is empty, so none of the counters is written and callers keep whatever values they
    /// held.
    /// </summary>
    internal static unsafe void ResetBadCounters(
        BCMesh* mesh,
        int* num_bad,
        int* num_total,
        int* num_bad_ratio,
        int* num_bad_min,
        int* num_bad_max,
        int* num_bad_invert
    )
    {
    }

    internal static unsafe void ComputeQuadCosineRange(
        BCMesh* mesh,
        DPoint* pt1_in,
        DPoint* pt2_in,
        DPoint* pt3_in,
        DPoint* pt4_in,
        double* cos_min_out,
        double* cos_max_out ) {

        // Each CornerAngleCosine call takes three consecutive corners in cyclic order, so all four corners are
        // covered once; the results are named cos4, cos1, cos2 and cos3.
        double cos4 = CornerAngleCosine( *pt1_in, *pt2_in, *pt3_in );
        double cos1 = CornerAngleCosine( *pt2_in, *pt3_in, *pt4_in );
        double cos2 = CornerAngleCosine( *pt3_in, *pt4_in, *pt1_in );
        double cos3 = CornerAngleCosine( *pt4_in, *pt1_in, *pt2_in );

        // The four cosines are reduced in two pairs, then combined below. For example, cos4 0.1,
        // cos1 -0.2, cos2 0.3 and cos3 0.0 give pair minima -0.2 and 0.0 and pair maxima 0.1 and
        // 0.3, so the overall extremes are -0.2 and 0.3.
        double cos_min_4_1 = (cos4<cos1 ? cos4 : cos1);
        double cos_max_4_1 = (cos4>cos1 ? cos4 : cos1);
        double cos_min_2_3 = (cos2<cos3 ? cos2 : cos3);
        double cos_max_2_3 = (cos2>cos3 ? cos2 : cos3);

        *cos_max_out = (cos_min_4_1<cos_min_2_3 ? cos_min_4_1 : cos_min_2_3);
        *cos_min_out = (cos_max_4_1>cos_max_2_3 ? cos_max_4_1 : cos_max_2_3);
    }

    internal static unsafe void ComputeTriangleCosineRange(
        BCMesh* mesh,
        DPoint* pt1_in,
        DPoint* pt2_in,
        DPoint* pt3_in,
        double* cos_min_out,
        double* cos_max_out )
    {
        // Each CornerAngleCosine call takes three consecutive corners in cyclic order, so every corner appears
        // once as the middle point of a triple.
        double cos3 = CornerAngleCosine( *pt1_in, *pt2_in, *pt3_in );
        double cos1 = CornerAngleCosine( *pt2_in, *pt3_in, *pt1_in );
        double cos2 = CornerAngleCosine( *pt3_in, *pt1_in, *pt2_in );

        // The first two cosines are reduced as a pair and then compared with cos2. For an
        // equilateral triangle all three cosines are 0.5, so both written values are 0.5.
        double cos_min_1_3 = (cos3<cos1 ? cos3 : cos1);
        double cos_max_1_3 = (cos3>cos1 ? cos3 : cos1);

        *cos_max_out = (cos_min_1_3<cos2 ? cos_min_1_3 : cos2);
        *cos_min_out = (cos_max_1_3>cos2 ? cos_max_1_3 : cos2);

        return ;
    }
}
