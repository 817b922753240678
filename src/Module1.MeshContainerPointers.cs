/*
 * Small unsafe helpers that work directly on raw pointers passed in by callers, with no shared
 * state between them. One group measures iterator ranges by reading the stored addresses as 64-bit
 * integers and dividing the byte gap by a fixed element size. Another writes, zeroes, swaps or
 * compares values in place. A third reinterprets one allocator, list or view pointer as another
 * type, or returns a fixed size limit. The destroy, delete, construct and node-building methods
 * pass their work on to other Module1 routines such as DestroyPointVector, CopyPointVector,
 * DeallocateBlock56 and BuyNode. No method checks for null, so any method that dereferences needs
 * valid, writable pointers of the right size.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns _Arg unchanged. Nothing is dereferenced, so a null pointer comes back as null; the
	/// other Return… helpers below behave the same way.
	/// </summary>
	internal unsafe static std.ato* ReturnAtoPointer(std.ato* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Cleans the element at _Ptr in place through DestroyApvVector and never reads the allocator.
	/// This method calls no delete on _Ptr itself, unlike DeleteAxm with bit 0 set.
	/// </summary>
	internal unsafe static void DestroyAxmElement(std.BufferAxn* allocator, std.BufferAxm* _Ptr)
	{
		DestroyApvVector(_Ptr);
	}

	internal unsafe static std.ListBbr* ReturnBbrPointer(std.ListBbr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.EdgeAllocator* ReturnBbxPointer(std.EdgeAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static QPoint** ReturnQPointPointer(QPoint** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts elements between two iterators. The stored addresses are read as 64-bit integers and
	/// subtracted, then shifted right by 3 to count 8-byte slots. In C# subtraction binds tighter
	/// than &gt;&gt;, so the shift applies to the difference. Example: addresses 0x1000 and 0x1028
	/// differ by 40 bytes, giving 5. The tag is never read.
	/// </summary>
	internal unsafe static long DistanceQPointPointers(QPoint*** _First, QPoint*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	/// <summary>
	/// Returns _Src as given. The offset has no effect on the result, and the same holds for every
	/// other Advance… helper here.
	/// </summary>
	internal unsafe static QPoint** AdvanceQPointPointer(QPoint** _Src, long offset)
	{
		return _Src;
	}

	/// <summary>
	/// Returns result unchanged; first and last are never read.
	/// </summary>
	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagQPoint(std._Really_trivial_ptr_iterator_tag* result, QPoint*** first, QPoint*** last)
	{
		return result;
	}

	/// <summary>
	/// Overwrites the pointer stored at _It with _UIt. _It must point to a writable slot.
	/// </summary>
	internal unsafe static void AssignQPointIterator(QPoint*** _It, QPoint** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static ac.__l2.tied_bc_helper* ReturnTiedBcHelperPointer(ac.__l2.tied_bc_helper* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Uses the same distance scheme but shifts by 4, so each step is 16 bytes: a 48-byte gap gives
	/// 3.
	/// </summary>
	internal unsafe static long DistanceTiedBcHelpers(ac.__l2.tied_bc_helper** _First, ac.__l2.tied_bc_helper** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 4;
	}

	internal unsafe static ac.__l2.tied_bc_helper* AdvanceTiedBcHelper(ac.__l2.tied_bc_helper* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Trivially_copyable_ptr_iterator_tag* ReturnCopyableIteratorTagTiedBc(std._Trivially_copyable_ptr_iterator_tag* result, ac.__l2.tied_bc_helper** first, ac.__l2.tied_bc_helper** last)
	{
		return result;
	}

	internal unsafe static void AssignTiedBcIterator(ac.__l2.tied_bc_helper** _It, ac.__l2.tied_bc_helper* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static JOINTGROUP* ReturnJointGroupPointer(JOINTGROUP* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The element size of 24 is not a power of two, so this uses true division instead of a shift:
	/// a 72-byte gap gives 3. A gap that is not a multiple of 24 is truncated toward zero.
	/// </summary>
	internal unsafe static long DistanceJointGroups(JOINTGROUP** _First, JOINTGROUP** _Last, std.random_access_iterator_tag tag)
	{
		return (*(long*)_Last - *(long*)_First) / 24L;
	}

	internal unsafe static JOINTGROUP* AdvanceJointGroup(JOINTGROUP* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Trivially_copyable_ptr_iterator_tag* ReturnCopyableIteratorTagJointGroup(std._Trivially_copyable_ptr_iterator_tag* result, JOINTGROUP** first, JOINTGROUP** last)
	{
		return result;
	}

	internal unsafe static void AssignJointGroupIterator(JOINTGROUP** _It, JOINTGROUP* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static QTriangle** ReturnQTrianglePointer(QTriangle** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts 8-byte slots, the same way DistanceQPointPointers does: a 24-byte gap gives 3.
	/// </summary>
	internal unsafe static long DistanceQTriangles(QTriangle*** _First, QTriangle*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static QTriangle** AdvanceQTriangle(QTriangle** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagQTriangle(std._Really_trivial_ptr_iterator_tag* result, QTriangle*** first, QTriangle*** last)
	{
		return result;
	}

	internal unsafe static void AssignQTriangleIterator(QTriangle*** _It, QTriangle** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static Quad** ReturnQuadPointer(Quad** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts 8-byte slots like the other pointer-to-pointer distances: a 64-byte gap gives 8.
	/// </summary>
	internal unsafe static long DistanceQuads(Quad*** _First, Quad*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static Quad** AdvanceQuad(Quad** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagQuad(std._Really_trivial_ptr_iterator_tag* result, Quad*** first, Quad*** last)
	{
		return result;
	}

	internal unsafe static void AssignQuadIterator(Quad*** _It, Quad** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static std.axq* ReturnAxqPointer(std.axq* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Divides by 192-byte elements: a 384-byte gap gives 2, and a 200-byte gap truncates to 1.
	/// </summary>
	internal unsafe static long DistanceAxqs(std.axq** _First, std.axq** _Last, std.random_access_iterator_tag tag)
	{
		return (*(long*)_Last - *(long*)_First) / 192L;
	}

	internal unsafe static std.axq* AdvanceAxq(std.axq* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignAxqIterator(std.axq** _It, std.axq* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static int* ReturnIntPointer(int* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// A shift of 2 counts 4-byte ints: a 20-byte gap gives 5.
	/// </summary>
	internal unsafe static long DistanceIntPointers(int** _First, int** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 2;
	}

	internal unsafe static int* AdvanceIntPointer(int* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignIntIterator(int** _It, int* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static polygonRegion* ReturnPolygonRegionPointer(polygonRegion* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// A shift of 6 counts 64-byte elements, the same size DeletePolygonRegion releases: a 128-byte
	/// gap gives 2.
	/// </summary>
	internal unsafe static long DistancePolygonRegions(polygonRegion** _First, polygonRegion** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 6;
	}

	internal unsafe static polygonRegion* AdvancePolygonRegion(polygonRegion* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignPolygonRegionIterator(polygonRegion** _It, polygonRegion* _UIt)
	{
		*_It = _UIt;
	}

	/// <summary>
	/// Divides by 24, the same block size that DeleteWg frees and that OffsetWgIterator steps by. A
	/// 48-byte gap gives 2.
	/// </summary>
	internal unsafe static long DistanceWgs(std.ContainerBase** _First, std.ContainerBase** _Last, std.random_access_iterator_tag tag)
	{
		return (*(long*)_Last - *(long*)_First) / 24L;
	}

	internal unsafe static std.ContainerBase* AdvanceWg(std.ContainerBase* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignWgIterator(std.ContainerBase** _It, std.ContainerBase* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static FieldPoint** ReturnFieldPointPointer(FieldPoint** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts 8-byte slots: a 16-byte gap gives 2.
	/// </summary>
	internal unsafe static long DistanceFieldPoints(FieldPoint*** _First, FieldPoint*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static FieldPoint** AdvanceFieldPoint(FieldPoint** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagFieldPoint(std._Really_trivial_ptr_iterator_tag* result, FieldPoint*** first, FieldPoint*** last)
	{
		return result;
	}

	internal unsafe static void AssignFieldPointIterator(FieldPoint*** _It, FieldPoint** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static Node** ReturnNodePointer(Node** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static long DistanceNodes(Node*** _First, Node*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static Node** AdvanceNode(Node** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagNode(std._Really_trivial_ptr_iterator_tag* result, Node*** first, Node*** last)
	{
		return result;
	}

	internal unsafe static void AssignNodeIterator(Node*** _It, Node** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static Edge** ReturnEdgePointer(Edge** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts 8-byte slots through the same subtract-then-shift order.
	/// </summary>
	internal unsafe static long DistanceEdges(Edge*** _First, Edge*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static Edge** AdvanceEdge(Edge** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignEdgeIterator(Edge*** _It, Edge** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static QEdge** ReturnQEdgePointer(QEdge** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static long DistanceQEdges(QEdge*** _First, QEdge*** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal unsafe static QEdge** AdvanceQEdge(QEdge** _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignQEdgeIterator(QEdge*** _It, QEdge** _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static uint* ReturnUintPointer(uint* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Counts 4-byte elements, as DistanceIntPointers does for int.
	/// </summary>
	internal unsafe static long DistanceUintPointers(uint** _First, uint** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 2;
	}

	internal unsafe static uint* AdvanceUintPointer(uint* _Src, long offset)
	{
		return _Src;
	}

	internal unsafe static void AssignUintIterator(uint** _It, uint* _UIt)
	{
		*_It = _UIt;
	}

	internal unsafe static std.PointerTarget* ReturnVuPointer(std.PointerTarget* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ContainerBase* ReturnWgPointer(std.ContainerBase* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reinterprets the pointer as PairDouble without copying anything or checking the target.
	/// </summary>
	internal unsafe static PairDouble* CastToDoublePair(std.UnusedTagType* _Val)
	{
		return (PairDouble*)_Val;
	}

	/// <summary>
	/// Copies the 8-byte value at source into _Ptr. The allocator is never read. CopyBejIterator
	/// and CopyBeoIterator do the same for their node types.
	/// </summary>
	internal unsafe static void CopyBdrIterator(std.ViewBfv* allocator, std.NodeBdr** _Ptr, std.NodeBdr** source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	internal unsafe static void CopyBejIterator(std.ViewBgd* allocator, std.NodeBej** _Ptr, std.NodeBej** source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	internal unsafe static void CopyBeoIterator(std.ViewBgh* allocator, std.NodeBeo** _Ptr, std.NodeBeo** source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	/// <summary>
	/// Has an empty body: neither object is read or written, so both keep their contents.
	/// </summary>
	internal unsafe static void NoOpSwapXo(std.xo* _Left, std.xo* _Right)
	{
	}

	internal unsafe static void NoOpSwapXr(PassXr* _Left, PassXr* _Right)
	{
	}

	/// <summary>
	/// First empties the point vector at the start of region through DestroyPointVector. Then it
	/// frees 64 bytes only when bit 0 of flags is set; other bits are ignored. Example: flags 1 or
	/// 3 free the block, while 0 or 2 leave it to the caller. The same pointer is returned either
	/// way, so after a freeing call it must not be dereferenced.
	/// </summary>
	internal unsafe static void* DeletePolygonRegion(polygonRegion* region, uint flags)
	{
		DestroyPointVector((std.ContainerBase*)region);
		if ((flags & 1U) != 0U)
		{
			delete(region, 64UL);
		}
		return region;
	}

	/// <summary>
	/// Works like DeletePolygonRegion but frees a 24-byte block, and only when bit 0 of flags is
	/// set.
	/// </summary>
	internal unsafe static void* DeleteWg(std.ContainerBase* container, uint flags)
	{
		DestroyPointVector(container);
		if ((flags & 1U) != 0U)
		{
			delete(container, 24UL);
		}
		return container;
	}

	internal unsafe static void* DeleteAxm(std.BufferAxm* buffer, uint flags)
	{
		// Same pattern: the contents are cleaned with DestroyApvVector, and the 24-byte block is released only
		// when bit 0 is set.
		DestroyApvVector(buffer);
		if ((flags & 1U) != 0U)
		{
			delete(buffer, 24UL);
		}
		return buffer;
	}

	/// <summary>
	/// Has an empty body: the record is not touched. NoOpDestroyBjh and NoOpDestroyBjg below are
	/// the same.
	/// </summary>
	internal unsafe static void NoOpDestroyBji(std.Record24Slot028* record)
	{
	}

	internal unsafe static void NoOpDestroyBjh(std.Record24Slot009* record)
	{
	}

	internal unsafe static void NoOpDestroyBjg(std.Record24Slot018* record)
	{
	}

	/// <summary>
	/// Returns a fixed limit whatever allocator is passed; the argument is never read.
	/// </summary>
	internal unsafe static ulong MaxSizeAwu(std.awu* allocator)
	{
		return 461168601842738790UL;
	}

	internal unsafe static ulong MaxSizeAww(std.aww* allocator)
	{
		return 461168601842738790UL;
	}

	/// <summary>
	/// Writes _It into the first 8 bytes of the record, treating the record as a slot that holds an
	/// int pointer.
	/// </summary>
	internal unsafe static void AssignAsuIterator(std.Record8Slot114* iterator, int* _It)
	{
		*(int**)iterator = _It;
	}

	internal unsafe static int* ReturnIntPointerCopy(int* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void LinkNodeBaz(std.ViewBaz* list, std.NodeAnt* _Pnode)
	{
		// The list is reinterpreted as ListAos before the node is passed on to DeallocateBlock40.
		DeallocateBlock40((std.ListAos*)list, _Pnode);
	}

	/// <summary>
	/// Follows the same path as LinkNodeBaz: the list is viewed as ListAos and the node goes to
	/// DeallocateBlock40.
	/// </summary>
	internal unsafe static void LinkNodeAxr(std.ViewAxr* list, std.NodeAnt* _Newnode)
	{
		DeallocateBlock40((std.ListAos*)list, _Newnode);
	}

	/// <summary>
	/// Sets only the first 8 bytes of the node to zero and returns the same pointer; any later
	/// bytes stay as they were.
	/// </summary>
	internal unsafe static std.NodeAuc* ZeroAuc(std.NodeAuc* node)
	{
		*(long*)node = 0L;
		return node;
	}

	internal unsafe static std.NodeAud* ZeroAud(std.NodeAud* node)
	{
		*(long*)node = 0L;
		return node;
	}

	internal unsafe static std.IteratorAuz* ClearAuz(std.IteratorAuz* iterator)
	{
		// Clears through ZeroBgi with the iterator viewed as ViewBgi.
		ZeroBgi((std.ViewBgi*)iterator);
		return iterator;
	}

	/// <summary>
	/// Passes the node to DeallocateBlock56 with the list viewed as ListBet. LinkNodeAya,
	/// LinkNodeBab and LinkNodeAxh follow the same path.
	/// </summary>
	internal unsafe static void LinkNodeBbi(std.ListBbi* list, std.NodeBbg* _Pnode)
	{
		DeallocateBlock56((std.ListBet*)list, _Pnode);
	}

	internal unsafe static void LinkNodeAya(std.ViewAya* list, std.NodeBbg* _Newnode)
	{
		DeallocateBlock56((std.ListBet*)list, _Newnode);
	}

	internal unsafe static ulong MaxSizeAye(std.ViewAye* view)
	{
		return 461168601842738790UL;
	}

	internal unsafe static ulong MaxSizeAyf(std.ViewAyf* view)
	{
		return 461168601842738790UL;
	}

	internal unsafe static void AssignAthIterator(std.Record8Slot103* iterator, DPoint* _It)
	{
		*(DPoint**)iterator = _It;
	}

	/// <summary>
	/// Dereferences the record and returns the int pointer stored in its first 8 bytes, so the
	/// record itself must be readable.
	/// </summary>
	internal unsafe static int* ReturnTgPointer(std.Record8Slot113* record)
	{
		return *(int**)record;
	}

	internal unsafe static ulong MaxSizeBfh(std.PointAllocator* allocator)
	{
		return 461168601842738790UL;
	}

	internal unsafe static ulong MaxSizeAzh(std.TriangleAllocator* allocator)
	{
		return 461168601842738790UL;
	}

	/// <summary>
	/// Zeroes the first 8 bytes of the view and returns it, the same pattern as ZeroAuc.
	/// </summary>
	internal unsafe static std.ViewAtx* ZeroAtx(std.ViewAtx* view)
	{
		*(long*)view = 0L;
		return view;
	}

	/// <summary>
	/// Returns a fixed byte-count limit that differs from the MaxSize constants. The allocator is
	/// never read.
	/// </summary>
	internal unsafe static ulong MaxByteCountAxv(std.BufferAxv* allocator)
	{
		return 576460752303423487UL;
	}

	/// <summary>
	/// Reads the first 4 bytes at view as a float. CastToFloatPointer returns the address of that
	/// same value.
	/// </summary>
	internal unsafe static float ReadFloatAuq(std.ViewAuq* view)
	{
		return *(float*)view;
	}

	internal unsafe static std.ViewAty* ZeroAty(std.ViewAty* view)
	{
		*(long*)view = 0L;
		return view;
	}

	internal unsafe static ulong MaxByteCountAxy(std.BufferAxy* allocator)
	{
		return 576460752303423487UL;
	}

	internal unsafe static float ReadFloatAup(std.ViewAup* view)
	{
		return *(float*)view;
	}

	/// <summary>
	/// Clears the view through ZeroBgi, in the same way as ClearAuz.
	/// </summary>
	internal unsafe static std.ViewAtv* ClearAtv(std.ViewAtv* view)
	{
		ZeroBgi((std.ViewBgi*)view);
		return view;
	}

	internal unsafe static ulong MaxSizeBbr(std.ListBbr* allocator)
	{
		return 461168601842738790UL;
	}

	internal unsafe static ulong MaxSizeBbx(std.EdgeAllocator* allocator)
	{
		return 461168601842738790UL;
	}

	/// <summary>
	/// A plain reinterpreting cast: no data moves and nothing is checked. The other CastTo… helpers
	/// below work the same way.
	/// </summary>
	internal unsafe static std.PointAllocator* CastToBfh(std.ListBcq* source)
	{
		return (std.PointAllocator*)source;
	}

	internal unsafe static std.TriangleAllocator* CastToAzh(std.ViewBcv* source)
	{
		return (std.TriangleAllocator*)source;
	}

	internal unsafe static ulong MaxByteCountBgd(std.ViewBgd* allocator)
	{
		return 576460752303423487UL;
	}

	internal unsafe static std.ViewBgd* CastToBgd(std.ListBbc* source)
	{
		return (std.ViewBgd*)source;
	}

	/// <summary>
	/// Returns the same address typed as float*, so writes through it change what ReadFloatAuq
	/// later reads.
	/// </summary>
	internal unsafe static float* CastToFloatPointer(std.ViewAuq* source)
	{
		return (float*)source;
	}

	internal unsafe static ulong MaxByteCountBgh(std.ViewBgh* allocator)
	{
		return 576460752303423487UL;
	}

	internal unsafe static std.ViewBgh* CastToBgh(std.ListBbe* source)
	{
		return (std.ViewBgh*)source;
	}

	internal unsafe static float* CastToFloatPointerAup(std.ViewAup* source)
	{
		return (float*)source;
	}

	internal unsafe static std.ListBbr* CastToBbr(std.ViewBey* source)
	{
		return (std.ListBbr*)source;
	}

	internal unsafe static std.EdgeAllocator* CastToBbx(std.ViewBfb* source)
	{
		return (std.EdgeAllocator*)source;
	}

	internal unsafe static std.ViewBgd* CastToBgdFromBgc(std.ViewBgc* source)
	{
		return (std.ViewBgd*)source;
	}

	internal unsafe static std.ViewBgh* CastToBghFromBgg(std.ViewBgg* source)
	{
		return (std.ViewBgh*)source;
	}

	/// <summary>
	/// Frees 328 bytes at a_node. The index is never read, and nothing inside the node is destroyed
	/// first.
	/// </summary>
	internal unsafe static void FreeSpatialNode(SpatialIndex* index, SpatialIndex.Node* a_node)
	{
		delete(a_node, 328UL);
	}

	internal unsafe static std.NodeAuc* ReturnAucPointer(std.NodeAuc* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.NodeAud* ReturnAudPointer(std.NodeAud* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.IteratorAtw* ReturnAtwPointer(std.IteratorAtw* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static ac.__l2.tied_bc_helper* ReturnTiedBcHelperArg(ac.__l2.tied_bc_helper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static JOINTGROUP* ReturnJointGroupArg(JOINTGROUP* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.axq* ReturnAxqArg(std.axq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TPoint* ReturnTracePointArg(TPoint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ViewAtv* ReturnAtvArg(std.ViewAtv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ViewAig* ReturnAigArg(std.ViewAig* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Has an empty body: the range is neither read nor written.
	/// </summary>
	internal unsafe static void NoOpRangeTg(std.Record8Slot113* _First, std.Record8Slot113* _Last)
	{
	}

	/// <summary>
	/// Gives the same result as DistanceIntPointers: the byte gap is shifted by 2, so 12 bytes give
	/// 3.
	/// </summary>
	internal unsafe static long DistanceIntPointersTagged(int** _First, int** _Last, std.random_access_iterator_tag tag)
	{
		return *(long*)_Last - *(long*)_First >> 2;
	}

	internal static std.EqualToComparer ReturnTjArg(std.EqualToComparer _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpRangeAen(std.Record8Slot125* first, std.Record8Slot125* last, std.CopyTag tag)
	{
	}

	internal unsafe static std.UnusedTagType* ReturnAxzArg(std.UnusedTagType* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpRangeAst(std.ast* first, std.ast* last, std.CopyTag tag)
	{
	}

	internal unsafe static std.ValueAxu* ReturnAxuArg(std.ValueAxu* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the destination pointer it was given, after EraseHashSetNode has run.
	/// </summary>
	internal unsafe static std.ViewAuf* CopyAufRange(std.ViewAuq* source, std.ViewAuf* destination, std.ViewAuf _Plist)
	{
		// The _Plist value is reinterpreted in place through its address, not converted. The bytes
		// of ViewAuf are read as ViewAui before being passed on.
		std.ViewAui view = *(std.ViewAui*)&_Plist;
		EraseHashSetNode(source, destination, view);
		return destination;
	}

	internal unsafe static std.ValueAxx* ReturnAxxArg(std.ValueAxx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Mirrors CopyAufRange: _Plist is read as ViewAuj, EraseHashSetNode runs, and destination is
	/// returned unchanged.
	/// </summary>
	internal unsafe static std.ViewAug* CopyAugRange(std.ViewAup* source, std.ViewAug* destination, std.ViewAug _Plist)
	{
		std.ViewAuj view = *(std.ViewAuj*)&_Plist;
		EraseHashSetNode(source, destination, view);
		return destination;
	}

	internal unsafe static void NoOpRangeAti(std.Record8Slot134* first, std.Record8Slot134* last, std.CopyTag tag)
	{
	}

	/// <summary>
	/// The tag is never read. The allocator is reinterpreted as azg, and the node that BuyNode
	/// builds from the triangle pointer is returned.
	/// </summary>
	internal unsafe static std.NodeLinkPtr* CreateAzeFromTriangle(std.aww* allocator, std._Not_a_node_tag tag, QTriangle** _Val)
	{
		return BuyNode((std.azg*)allocator, _Val);
	}

	internal unsafe static std.HandleAtl* ReturnAtlArg(std.HandleAtl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is viewed as aza, and the point pointer is forwarded to BuyNode.
	/// </summary>
	internal unsafe static std.NodeAyy* CreateAyyFromPoint(std.awu* allocator, std._Not_a_node_tag tag, QPoint** _Val)
	{
		return BuyNode((std.aza*)allocator, _Val);
	}

	internal unsafe static std.att* ReturnAttArgA(std.att* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.att* ReturnAttArgB(std.att* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps through a temporary in three steps. Swapping a slot with itself leaves it unchanged.
	/// </summary>
	internal unsafe static void SwapQPointPointers(QPoint** _Left, QPoint** _Right)
	{
		QPoint* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	/// <summary>
	/// Swaps the two QEdge pointers through a temporary, the same way SwapQPointPointers does.
	/// </summary>
	internal unsafe static void SwapQEdgePointers(QEdge** _Left, QEdge** _Right)
	{
		QEdge* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	/// <summary>
	/// The allocator is viewed as ListBbw before BuyNode builds the node from the edge pointer.
	/// </summary>
	internal unsafe static std.NodeBbu* CreateBbuFromEdge(std.ViewAyf* allocator, std._Not_a_node_tag tag, Edge** _Val)
	{
		return BuyNode((std.ListBbw*)allocator, _Val);
	}

	internal unsafe static std.ato* ReturnAtoArg(std.ato* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is viewed as ListBbq before BuyNode builds the node from the node pointer.
	/// </summary>
	internal unsafe static std.NodeBbo* CreateBboFromNode(std.ViewAye* allocator, std._Not_a_node_tag tag, Node** _Val)
	{
		return BuyNode((std.ListBbq*)allocator, _Val);
	}

	internal unsafe static std.atn* ReturnAtnArg(std.atn* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.IteratorAue* ReturnAueArg(std.IteratorAue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores _This_arg in the holder's first 8 bytes and returns holder. InitBjdExact does the
	/// same and ignores its tag.
	/// </summary>
	internal unsafe static std.TupleHolder* InitBjdFromVu(std.TupleHolder* holder, std.PointerTarget* _This_arg)
	{
		*(std.PointerTarget**)holder = _This_arg;
		return holder;
	}

	internal unsafe static std.TupleHolder* ReturnBjdArg(std.TupleHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAwy* ReturnAwyArgA(std.NodeAwy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAwy* ReturnAwyArgB(std.NodeAwy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAxb* ReturnAxbArgA(std.NodeAxb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAxb* ReturnAxbArgB(std.NodeAxb* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the int pointer in the holder's first 8 bytes, in the same way as InitBjdFromVu.
	/// </summary>
	internal unsafe static std.IntTupleHolder* InitBjeFromInt(std.IntTupleHolder* holder, int* _This_arg)
	{
		*(int**)holder = _This_arg;
		return holder;
	}

	internal unsafe static std.IntTupleHolder* ReturnBjeArg(std.IntTupleHolder* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves the stored address by _Off elements of 24 bytes each. _Off 3 adds 72, and _Off -1
	/// subtracts 24. There is no bounds check.
	/// </summary>
	internal unsafe static void OffsetVuIterator(std.PointerTarget** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24L;
	}

	/// <summary>
	/// Uses the same 24-byte stepping as OffsetVuIterator, matching the size that DistanceWgs
	/// divides by.
	/// </summary>
	internal unsafe static void OffsetWgIterator(std.ContainerBase** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24L;
	}

	internal unsafe static std.BufferAxm* ReturnAxmArg(std.BufferAxm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructAxmRange(std.BufferAxn* allocator, std.BufferAxm* _Ptr, std.BufferAxm* source)
	{
		// Copy construction into _Ptr is forwarded to CopyApvVector. The allocator is not used.
		CopyApvVector(_Ptr, source);
	}

	/// <summary>
	/// Returns allocator; other is never read.
	/// </summary>
	internal unsafe static std.ViewBfv* ReturnBfvArg(std.ViewBfv* allocator, std.bal* other)
	{
		return allocator;
	}

	internal unsafe static std.ViewBgd* ReturnBgdArg(std.ViewBgd* allocator, std.bbd* other)
	{
		return allocator;
	}

	internal unsafe static std.ViewBgh* ReturnBghArg(std.ViewBgh* allocator, std.bbf* other)
	{
		return allocator;
	}

	internal unsafe static TPoint* ReturnTracePointArgB(TPoint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructTracePointRange(std.BufferBax* allocator, TPoint* _Ptr, TPoint* source)
	{
		// Copy construction into _Ptr is forwarded to CopyConstructTPoint. The allocator is not used.
		CopyConstructTPoint(_Ptr, source);
	}

	/// <summary>
	/// Returns _Arg unchanged. The …ArgB variants below behave the same way.
	/// </summary>
	internal unsafe static std.NodeAuc* ReturnAucArg(std.NodeAuc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAud* ReturnAudArg(std.NodeAud* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.IteratorAtw* ReturnAtwArg(std.IteratorAtw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAuc* ReturnAucArgB(std.NodeAuc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeAud* ReturnAudArgB(std.NodeAud* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.IteratorAtw* ReturnAtwArgB(std.IteratorAtw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeBdr** ReturnBdrIterator(std.NodeBdr** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeBej** ReturnBejIterator(std.NodeBej** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeBeo** ReturnBeoIterator(std.NodeBeo** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Has an empty body; the tag and both objects are ignored.
	/// </summary>
	internal unsafe static void NoOpSwapXoTagged(std.xo* _Left, std.xo* _Right, std.AllocatorTag tag)
	{
	}

	internal unsafe static void NoOpSwapXrTagged(PassXr* _Left, PassXr* _Right, std.AllocatorTag tag)
	{
	}

	internal unsafe static std.IteratorAtq* ResetAtq(std.IteratorAtq* iterator)
	{
		// Resets through ZeroBgn with the iterator viewed as ViewBgn. The same pointer is returned.
		ZeroBgn((std.ViewBgn*)iterator);
		return iterator;
	}

	/// <summary>
	/// Zeroes the first 8 bytes directly, whereas ResetAtq makes the same write through ZeroBgn.
	/// </summary>
	internal unsafe static std.IteratorAtq* ZeroAtq(std.IteratorAtq* iterator)
	{
		*(long*)iterator = 0L;
		return iterator;
	}

	/// <summary>
	/// Passes the node to DeallocateBlock80 with the list viewed as ListBfo.
	/// </summary>
	internal unsafe static void LinkNodeAzr(std.ListAzr* list, std.NodeAzt* _Pnode)
	{
		DeallocateBlock80((std.ListBfo*)list, _Pnode);
	}

	internal unsafe static std.IteratorAtu* ResetAtu(std.IteratorAtu* iterator)
	{
		// Resets through ZeroBgo with the iterator viewed as ViewBgo.
		ZeroBgo((std.ViewBgo*)iterator);
		return iterator;
	}

	internal unsafe static std.IteratorAtu* ZeroAtu(std.IteratorAtu* iterator)
	{
		*(long*)iterator = 0L;
		return iterator;
	}

	/// <summary>
	/// Passes the node to DeallocateBlock72 with the list viewed as ListBfq.
	/// </summary>
	internal unsafe static void LinkNodeAzv(std.ListAzv* list, std.LinkNode* _Pnode)
	{
		DeallocateBlock72((std.ListBfq*)list, _Pnode);
	}

	internal unsafe static std.ListBac* CastToBac2(std.ListBab* source)
	{
		return (std.ListBac*)source;
	}

	internal unsafe static void LinkNodeBab(std.ListBab* list, std.NodeBbg* _Pnode)
	{
		DeallocateBlock56((std.ListBet*)list, _Pnode);
	}

	internal unsafe static void LinkNodeAxh(std.IteratorAxh* list, std.NodeBbg* _Newnode)
	{
		DeallocateBlock56((std.ListBet*)list, _Newnode);
	}

	internal unsafe static ulong MaxSizeAxr(std.ViewAxr* view)
	{
		return 461168601842738790UL;
	}

	internal unsafe static ulong MaxSizeAya(std.ViewAya* view)
	{
		// Returns a constant that differs from MaxSizeAye and MaxSizeAxr but equals MaxSizeBet and
		// MaxSizeAxh. The view is never read.
		return 329406144173384850UL;
	}

	/// <summary>
	/// Zeroes the first 8 bytes and returns the same pointer. ResetAtq and ResetAwy both reach this
	/// method.
	/// </summary>
	internal unsafe static std.ViewBgn* ZeroBgn(std.ViewBgn* node)
	{
		*(long*)node = 0L;
		return node;
	}

	internal unsafe static std.ViewBgo* ZeroBgo(std.ViewBgo* node)
	{
		*(long*)node = 0L;
		return node;
	}

	/// <summary>
	/// Returns a fixed limit, the same one MaxSizeBfv returns; the allocator is never read.
	/// </summary>
	internal unsafe static ulong MaxSizeAxl(std.BufferAxl* allocator)
	{
		return 768614336404564650UL;
	}

	internal unsafe static std.BufferAxo* ReturnAxoArg(std.BufferAxo* buffer, std.BufferAxo* _Al)
	{
		return buffer;
	}

	internal unsafe static std.ListAos* CastToAos(std.ViewBaz* source)
	{
		return (std.ListAos*)source;
	}

	internal unsafe static ulong MaxSizeBet(std.ListBet* allocator)
	{
		return 329406144173384850UL;
	}

	internal unsafe static std.ListBet* CastToBet(std.ListBbi* source)
	{
		return (std.ListBet*)source;
	}

	internal unsafe static ulong MaxSizeBfv(std.ViewBfv* allocator)
	{
		return 768614336404564650UL;
	}

	internal unsafe static std.ViewBfv* CastToBfv(std.ListBai* source)
	{
		return (std.ViewBfv*)source;
	}

	/// <summary>
	/// Copies the first 8 bytes of source into destination and returns destination, so the two now
	/// hold the same leading value.
	/// </summary>
	internal unsafe static std.NodeAuc* CopyAufToAuc(std.ViewAuf* source, std.NodeAuc* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	internal unsafe static std.NodeAud* CopyAugToAud(std.ViewAug* source, std.NodeAud* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	internal unsafe static std.ListBet* CastToBet2(std.ListBes* source)
	{
		return (std.ListBet*)source;
	}

	internal unsafe static std.ViewBfv* CastToBfv2(std.ViewBfu* source)
	{
		return (std.ViewBfv*)source;
	}

	/// <summary>
	/// The area comes from RectSphericalVolume and is returned as a float.
	/// </summary>
	internal unsafe static float ComputeSpatialRectArea(SpatialIndex* index, SpatialIndex.Rect* a_rect)
	{
		return RectSphericalVolume(index, a_rect);
	}

	internal unsafe static void NoOpRangeTgTagged(std.Record8Slot113* first, std.Record8Slot113* last, std.CopyTag tag)
	{
	}

	/// <summary>
	/// Returns _Node as given; the list and tag are never read.
	/// </summary>
	internal unsafe static std.NodeBbg* ReturnBbgNode(std.ViewAya* list, std.NodeBbg* _Node, std.UnusedTagType* tag)
	{
		return _Node;
	}

	/// <summary>
	/// Strict less-than on the pointed-to ints, so equal values give false. The comparer is never
	/// read, and the bool is marshalled as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessInt(std.ElementComparer* comparer, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	/// <summary>
	/// Exchanges the two ints through a temporary. Passing the same address twice leaves the value
	/// as it was.
	/// </summary>
	internal unsafe static void SwapInts2(int* _Left, int* _Right)
	{
		int temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static std.ViewAuf* ReturnAufArg(std.ViewAuf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Node; the list and value pointers are never read.
	/// </summary>
	internal unsafe static std.NodeAnt* ReturnAntNode(std.ViewAxr* list, std.NodeAnt* _Node, std.ValueAqj* value)
	{
		return _Node;
	}

	internal unsafe static JOINTGROUP** ReturnJointGroupPointerArg(JOINTGROUP** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ViewAug* ReturnAugArg(std.ViewAug* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessIntAlt(std.ElementComparer* comparer, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static void SwapIntsAlt(int* _Left, int* _Right)
	{
		int temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	/// <summary>
	/// Strict less-than on doubles. If either side is NaN the result is false in both directions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessDouble(std.ElementComparer* comparer, double* _Left, double* _Right)
	{
		return *_Left < *_Right;
	}

	/// <summary>
	/// Exchanges two doubles through a temporary, as SwapInts2 does for ints.
	/// </summary>
	internal unsafe static void SwapDoubles(double* _Left, double* _Right)
	{
		double temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnTrivialIteratorTagQEdge(std._Really_trivial_ptr_iterator_tag* result, QEdge*** first, QEdge*** last)
	{
		return result;
	}

	internal unsafe static QPoint*** ReturnQPointIteratorArg(QPoint*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static QEdge*** ReturnQEdgeIteratorArg(QEdge*** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes _This_arg into the holder, exactly as InitBjdFromVu does; the tag is never read.
	/// </summary>
	internal unsafe static std.TupleHolder* InitBjdExact(std.TupleHolder* holder, std._Exact_args_t tag, std.PointerTarget* _This_arg)
	{
		*(std.PointerTarget**)holder = _This_arg;
		return holder;
	}

	internal unsafe static std.NodeAwz* ReturnAwzArg(std.NodeAwz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.LinkTag* ReturnAxcArg(std.LinkTag* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Works like InitBjeFromInt: the pointer goes into the first 8 bytes, and the tag is never
	/// read.
	/// </summary>
	internal unsafe static std.IntTupleHolder* InitBjeExact(std.IntTupleHolder* holder, std._Exact_args_t tag, int* _This_arg)
	{
		*(int**)holder = _This_arg;
		return holder;
	}

	/// <summary>
	/// Uses the same 24-byte step as OffsetVuIterator; the tag is never read.
	/// </summary>
	internal unsafe static void OffsetVuIteratorTagged(std.PointerTarget** _Where, long _Off, std.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24L;
	}

	internal unsafe static std.PointerTarget* ReturnVuArg(std.PointerTarget* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructVuRange(std.IntVectorAllocator* allocator, std.PointerTarget* _Ptr, std.PointerTarget* source)
	{
		// Construction into _Ptr from source is forwarded to CopyIntVector.
		CopyIntVector(_Ptr, source);
	}

	/// <summary>
	/// Moves by _Off times 24 bytes, as OffsetWgIterator does; the tag is never read.
	/// </summary>
	internal unsafe static void OffsetWgIteratorTagged(std.ContainerBase** _Where, long _Off, std.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24L;
	}

	/// <summary>
	/// Gives the same strict ordering as LessInt: equal ints give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessIntTagged(std.ElementComparer* comparer, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static ac.__l2.tied_bc_helper* ReturnTiedBcHelperArgB(ac.__l2.tied_bc_helper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static JOINTGROUP* ReturnJointGroupArgB(JOINTGROUP* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.axq* ReturnAxqArgB(std.axq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TPoint* ReturnTracePointArgC(TPoint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Works like ConstructTracePointRange: CopyConstructTPoint copies source into _Ptr, and the
	/// allocator is never read.
	/// </summary>
	internal unsafe static void ConstructTracePointRangeAlt(std.BufferBax* allocator, TPoint* _Ptr, TPoint* source)
	{
		CopyConstructTPoint(_Ptr, source);
	}

	internal unsafe static std.ContainerBase* ReturnWgArg(std.ContainerBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructWgRange(std.ContainerAllocator* allocator, std.ContainerBase* _Ptr, std.ContainerBase* source)
	{
		// Construction into _Ptr from source is forwarded to CopyPointVector.
		CopyPointVector(_Ptr, source);
	}

	/// <summary>
	/// The buffer is viewed as BufferAxo, and the result of UninitializedCopyPointersApv is returned unchanged.
	/// </summary>
	internal unsafe static std.NodeApv* CopyRangeToAxm(std.BufferAxm* buffer, std.NodeApv* _First, std.NodeApv* _Last, std.NodeApv* _Dest)
	{
		return UninitializedCopyPointersApv(_First, _Last, _Dest, (std.BufferAxo*)buffer);
	}

	internal unsafe static std.NodeAwy* ResetAwy(std.NodeAwy* node)
	{
		// The node is viewed as ViewBgn and reset through ZeroBgn, as in ResetAtq.
		ZeroBgn((std.ViewBgn*)node);
		return node;
	}

	/// <summary>
	/// Returns a fixed limit equal to MaxSizeBfo; the list is never read.
	/// </summary>
	internal unsafe static ulong MaxSizeAxa(std.ListAxa* list)
	{
		return 230584300921369395UL;
	}

	/// <summary>
	/// Resets the node through ZeroBgo, viewed as ViewBgo, in the same way as ResetAtu.
	/// </summary>
	internal unsafe static std.NodeAxb* ResetAxb(std.NodeAxb* node)
	{
		ZeroBgo((std.ViewBgo*)node);
		return node;
	}

	/// <summary>
	/// Returns a fixed limit equal to MaxSizeBfq; the allocator is never read.
	/// </summary>
	internal unsafe static ulong MaxSizeAxd(std.LinkAllocator* allocator)
	{
		return 256204778801521550UL;
	}

	internal unsafe static ulong MaxSizeAxh(std.IteratorAxh* iterator)
	{
		return 329406144173384850UL;
	}

	internal unsafe static ulong MaxSizeBfo(std.ListBfo* allocator)
	{
		return 230584300921369395UL;
	}

	internal unsafe static std.ListBfo* CastToBfo(std.ListAzr* source)
	{
		return (std.ListBfo*)source;
	}

	internal unsafe static ulong MaxSizeBfq(std.ListBfq* allocator)
	{
		return 256204778801521550UL;
	}

	/// <summary>
	/// A reinterpreting cast to ListBfq, the list type that LinkNodeAzv hands to DeallocateBlock72.
	/// </summary>
	internal unsafe static std.ListBfq* CastToBfq(std.ListAzv* source)
	{
		return (std.ListBfq*)source;
	}

	internal unsafe static std.ListBet* CastToBet3(std.ListBab* source)
	{
		return (std.ListBet*)source;
	}

	internal unsafe static std.ListBfo* CastToBfo2(std.ViewBfn* source)
	{
		return (std.ListBfo*)source;
	}

	internal unsafe static std.ListBfq* CastToBfq2(std.ViewBfp* source)
	{
		return (std.ListBfq*)source;
	}

	/// <summary>
	/// Returns _Arg unchanged without reading it.
	/// </summary>
	internal unsafe static PairDouble* ReturnDoublePairArg(PairDouble* _Arg)
	{
		return _Arg;
	}
}
