/*
 * Helper routines for a polygon-clipping engine, a zip/zlib layer and a drawing database. The
 * clipping containers get pointer-range helpers: casts from a container to its allocator,
 * forwarders that return their argument unchanged, element-count distances, in-place iterator
 * updates and swaps. There are also a bounds-checked memory copy, a point-to-segment distance
 * routine and a bit-reversal routine. Zip create, open and read entry points forward to internal
 * routines, choosing the source kind by overload, and the delete helpers destroy an object and
 * free it only when asked. The database wrappers fill in fixed layer, type, scope and filter
 * constants before calling the general lookup, selection and count routines. The routines share no
 * state beyond these constants.
 */
using ClipperLib;

internal unsafe partial class Module1
{
	/// <summary>
	/// Error codes that SafeMemoryCopy4 both stores in errno and returns: InvalidArgumentError for
	/// a null pointer, ResultOutOfRangeError when the destination is smaller than the source.
	/// </summary>
	private const int InvalidArgumentError = 22;
	private const int ResultOutOfRangeError = 34;

	/// <summary>
	/// Source kinds passed to CreateZipInternal and OpenZipInternal to tell them whether their
	/// first argument is a handle, a file name or a memory block. Only the memory kind carries a
	/// real length; the handle and file-name overloads pass 0.
	/// </summary>
	private const uint ZipSourceHandle = 1u;
	private const uint ZipSourceFileName = 2u;
	private const uint ZipSourceMemory = 3u;
	/// <summary>
	/// Values compared with the first int of an HZIP__ handle by IsZipHandleU and IsZipHandleZ to
	/// tell an unzip handle from a zip handle.
	/// </summary>
	private const int ZipHandleKindUnzip = 1;
	private const int ZipHandleKindZip = 2;

	/// <summary>
	/// Wildcards passed to the entity lookup, selection and count calls below wherever the caller
	/// gives no layer, subtype or entity type.
	/// </summary>
	private const int AnyLayer = 20;
	private const int AnySubType = 21;
	private const int AnyEntityType = 22;

	/// <summary>
	/// Action codes shared by ConvertBoolToAction and ApplyBoolAction. ConvertBoolToAction never
	/// yields BoolActionToggle, so a toggle has to come from the caller.
	/// </summary>
	private const int BoolActionSet = 170;
	private const int BoolActionClear = 171;
	private const int BoolActionToggle = 172;

	/// <summary>
	/// Scope, window-type and filter codes forwarded to SelectEntities, SelectAll, CountEntities
	/// and SelectEntitiesWithScope. The wrappers at the end of the class differ from one another
	/// mainly in which of these they fix.
	/// </summary>
	private const int SelectionScopeArea = 59;
	private const int SelectionScopeDefault = 60;
	private const int SelectionScopeAllLayers = 62;
	private const int DefaultWindowType = 13;
	private const int DefaultSelectFilter = 125;
	private const int SelectByEntityType = 14;
	private const int NoWindowType = 16;

	/// <summary>
	/// Returns a fixed element-count ceiling without reading the allocator. GetBupMaxSize returns
	/// the same value, and GetBusMaxSize returns a smaller one.
	/// </summary>
	internal static ulong GetBunMaxSize(std.OutRecAllocator* allocator)
	{
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Returns the same address typed as the allocator; nothing is copied or converted.
	/// </summary>
	internal static std.OutRecAllocator* CastToBum(std.Record24Slot052* value)
	{
		return (std.OutRecAllocator*)value;
	}

	internal static ulong GetBupMaxSize(std.TEdgeAllocator* allocator)
	{
		return 2305843009213693951ul;
	}

	internal static std.TEdgeAllocator* CastToBuo(std.Record24Slot054* value)
	{
		return (std.TEdgeAllocator*)value;
	}

	internal static ulong GetBusMaxSize(std.LocalMinimumVectorAllocator* allocator)
	{
		return 768614336404564650ul;
	}

	internal static std.LocalMinimumVectorAllocator* CastToBuq(std.Record24Slot051* value)
	{
		return (std.LocalMinimumVectorAllocator*)value;
	}

	/// <summary>
	/// Moves the range [first, last) to destination through MoveLocalMinimumRange, passing the
	/// vector reinterpreted as its own allocator; the tag is not read. The next four Move methods
	/// follow the same pattern for their element types.
	/// </summary>
	internal static void MoveLocalMinimums(std.LocalMinimumVector* vector, LocalMinimum* first, LocalMinimum* last, LocalMinimum* destination, std.AllocatorTag tag)
	{
		MoveLocalMinimumRange(first, last, destination, (std.LocalMinimumVectorAllocator*)vector);
	}

	internal static void MoveIntersectNodes(std.IntersectNodeVector* vector, IntersectNode** first, IntersectNode** last, IntersectNode** destination, std.AllocatorTag tag)
	{
		MoveIntersectNodeRange(first, last, destination, (std.IntersectNodeAllocator*)vector);
	}

	internal static void MoveJoins(std.JoinVector* vector, Join** first, Join** last, Join** destination, std.AllocatorTag tag)
	{
		MoveJoinRange(first, last, destination, (std.JoinAllocator*)vector);
	}

	internal static void MoveTEdges(std.TEdgeVector* vector, TEdge** first, TEdge** last, TEdge** destination, std.AllocatorTag tag)
	{
		MoveTEdgeRange(first, last, destination, (std.TEdgeAllocator*)vector);
	}

	internal static void MoveOutRecs(std.OutRecVector* vector, OutRec** first, OutRec** last, OutRec** destination, std.AllocatorTag tag)
	{
		MoveOutRecRange(first, last, destination, (std.OutRecAllocator*)vector);
	}

	/// <summary>
	/// Each CastTo method from here through CastToBus returns the sequence's own address typed as
	/// its allocator, so any write through the result lands in the sequence object.
	/// </summary>
	internal static std.DoublePointAllocator2* CastToBug(std.DoublePointSequenceBase* value)
	{
		return (std.DoublePointAllocator2*)value;
	}

	internal static std.IntersectNodeAllocator* CastToBuj(std.IntersectNodeSequenceBase* value)
	{
		return (std.IntersectNodeAllocator*)value;
	}

	internal static std.JoinAllocator* CastToBul(std.JoinSequenceBase* value)
	{
		return (std.JoinAllocator*)value;
	}

	internal static std.OutRecAllocator* CastToBun(std.OutRecSequenceBase* value)
	{
		return (std.OutRecAllocator*)value;
	}

	internal static std.TEdgeAllocator* CastToBup(std.TEdgeSequenceBase* value)
	{
		return (std.TEdgeAllocator*)value;
	}

	internal static std.LocalMinimumVectorAllocator* CastToBus(std.LocalMinimumSequenceBase* value)
	{
		return (std.LocalMinimumVectorAllocator*)value;
	}

	/// <summary>
	/// Forwarders like this one return their argument unchanged and can be replaced by the argument
	/// itself.
	/// </summary>
	internal static long* ForwardLongPointer(long* argument)
	{
		return argument;
	}

	internal static void DestroyBthRange(std.Record8Slot124* first, std.Record8Slot124* last)
	{
	}

	internal static LocMinSorter ForwardLocMinSorter(LocMinSorter value)
	{
		return value;
	}

	internal static void DestroyBtiRange(std.Record8Slot123* first, std.Record8Slot123* last)
	{
	}

	internal static IntersectNode** ForwardIntersectNodePointer(IntersectNode** argument)
	{
		return argument;
	}

	internal static void DestroyBtkRange(std.Record8Slot122* first, std.Record8Slot122* last)
	{
	}

	internal static void DestroyBtmRange(std.Record8Slot132* first, std.Record8Slot132* last)
	{
	}

	internal static std.LongLessComparer ForwardBtl(std.LongLessComparer value)
	{
		return value;
	}

	internal static void DestroyIntPointerRange(IntPoint** first, IntPoint** last)
	{
	}

	internal static std.PolyNodeVectorMeta2* ForwardAmo(std.PolyNodeVectorMeta2* argument)
	{
		return argument;
	}

	internal static void FillDoublePointRange(DoublePoint* first, DoublePoint* last, std.DoublePointAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void SwapBugRange(std.DoublePointAllocator2* left, std.DoublePointAllocator2* right, std.AllocatorTag tag)
	{
	}

	internal static void FillLocalMinimumRange(LocalMinimum* first, LocalMinimum* last, std.LocalMinimumVectorAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void FillIntersectNodeRange(IntersectNode** first, IntersectNode** last, std.IntersectNodeAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void FillTEdgeRange(TEdge** first, TEdge** last, std.TEdgeAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void FillOutRecRange(OutRec** first, OutRec** last, std.OutRecAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void FillPolyNodeRange(PolyNode** first, PolyNode** last, std.PolyNodeAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static void CopyAmoRange(std.PolyNodeVectorMeta2* first, std.PolyNodeVectorMeta2* last, std.CopyTag tag)
	{
	}

	internal static void FillLongRange(long* first, long* last, std.DoublePointAllocator2* allocator, std.AllocatorTag tag)
	{
	}

	internal static void FillJoinRange(Join** first, Join** last, std.JoinAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static DoublePoint* ForwardDoublePointPointer(DoublePoint* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Dereferences both iterator slots and subtracts. C# pointer subtraction counts elements, not
	/// bytes, so two DoublePoint pointers three elements apart give 3 whatever the struct's size.
	/// Both pointers must point into the same block.
	/// </summary>
	internal static long DoublePointDistance(DoublePoint** first, DoublePoint** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static DoublePoint* OffsetDoublePointPointer(DoublePoint* source, long offset)
	{
		return source;
	}

	/// <summary>
	/// Returns the tag pointer it was given; the range arguments are not read.
	/// </summary>
	internal static std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialPtrTag(std._Trivially_copyable_ptr_iterator_tag* tag, DoublePoint** first, DoublePoint** last)
	{
		return tag;
	}

	/// <summary>
	/// Writes the new position into the iterator slot that the distance helper above reads from.
	/// </summary>
	internal static void SetDoublePointIterator(DoublePoint** iterator, DoublePoint* value)
	{
		*iterator = value;
	}

	internal static PolyNode** ForwardPolyNodePointer(PolyNode** pointer)
	{
		return pointer;
	}

	internal static long PolyNodeDistance(PolyNode*** first, PolyNode*** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static PolyNode** OffsetPolyNodePointer(PolyNode** source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagPolyNode(std._Really_trivial_ptr_iterator_tag* tag, PolyNode*** first, PolyNode*** last)
	{
		return tag;
	}

	internal static void SetPolyNodeIterator(PolyNode*** iterator, PolyNode** value)
	{
		*iterator = value;
	}

	internal static std.IntPointAllocator* ForwardAlb(std.IntPointAllocator* pointer)
	{
		return pointer;
	}

	internal static long AlbDistance(std.IntPointAllocator** first, std.IntPointAllocator** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static std.IntPointAllocator* OffsetAlb(std.IntPointAllocator* source, long offset)
	{
		return source;
	}

	internal static void SetAlbIterator(std.IntPointAllocator** iterator, std.IntPointAllocator* value)
	{
		*iterator = value;
	}

	/// <summary>
	/// The distance helpers from here through OutRecDistance dereference both slots and subtract,
	/// giving element counts. For example, two TEdge** values five slots apart give 5, and the
	/// result is negative when last comes before first.
	/// </summary>
	internal static long LongPointerDistance(long** first, long** last)
	{
		return *last - *first;
	}

	internal static long LocalMinimumDistance(LocalMinimum** first, LocalMinimum** last)
	{
		return *last - *first;
	}

	internal static long IntersectNodeDistance(IntersectNode*** first, IntersectNode*** last)
	{
		return *last - *first;
	}

	internal static long JoinDistance(Join*** first, Join*** last)
	{
		return *last - *first;
	}

	internal static long TEdgeDistance(TEdge*** first, TEdge*** last)
	{
		return *last - *first;
	}

	internal static long OutRecDistance(OutRec*** first, OutRec*** last)
	{
		return *last - *first;
	}

	internal static void DestroyBvqRange(std.Record24Slot004* range)
	{
	}

	/// <summary>
	/// Strict less-than on the pointed-to values, so two equal values compare false in both orders;
	/// the comparer itself is not read.
	/// </summary>
	internal static bool IsLessLong(std.LongLessComparer* comparer, long* left, long* right)
	{
		return *left < *right;
	}

	internal static void ConstructAmnFromAmo(std.Record24Slot048* target, std.PolyNodeVectorMeta2* allocator)
	{
	}

	internal static void CopyAmnFrom(std.Record24Slot048* target, std.Record24Slot048* source)
	{
	}

	internal static std.IntPointAllocator* ForwardAlbArg(std.IntPointAllocator* argument)
	{
		return argument;
	}

	internal static void FillBthRange(std.Record8Slot124* first, std.Record8Slot124* last, std.CopyTag tag)
	{
	}

	internal static void FillBtiRange(std.Record8Slot123* first, std.Record8Slot123* last, std.CopyTag tag)
	{
	}

	internal static void FillBtkRange(std.Record8Slot122* first, std.Record8Slot122* last, std.CopyTag tag)
	{
	}

	internal static void FillBtmRange(std.Record8Slot132* first, std.Record8Slot132* last, std.CopyTag tag)
	{
	}

	internal static void FillIntPointRange(IntPoint** first, IntPoint** last, std.CopyTag tag)
	{
	}

	internal static std.DoublePointAllocator2* ForwardBugPointer(std.DoublePointAllocator2* argument)
	{
		return argument;
	}

	/// <summary>
	/// The long, LocalMinimum, IntersectNode, Join, TEdge and OutRec groups below repeat the
	/// forward, distance, tag and iterator-set pattern of the DoublePoint group above.
	/// </summary>
	internal static long* ForwardLongPtr(long* pointer)
	{
		return pointer;
	}

	internal static long LongPtrDistance(long** first, long** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static long* OffsetLongPtr(long* source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagLong(std._Really_trivial_ptr_iterator_tag* tag, long** first, long** last)
	{
		return tag;
	}

	internal static void SetLongIterator(long** iterator, long* value)
	{
		*iterator = value;
	}

	internal static LocalMinimum* ForwardLocalMinimumPtr(LocalMinimum* pointer)
	{
		return pointer;
	}

	internal static long LocalMinimumPtrDistance(LocalMinimum** first, LocalMinimum** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static LocalMinimum* OffsetLocalMinimumPtr(LocalMinimum* source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagLocalMin(std._Really_trivial_ptr_iterator_tag* tag, LocalMinimum** first, LocalMinimum** last)
	{
		return tag;
	}

	internal static void SetLocalMinimumIterator(LocalMinimum** iterator, LocalMinimum* value)
	{
		*iterator = value;
	}

	internal static IntersectNode** ForwardIntersectNodePtr(IntersectNode** pointer)
	{
		return pointer;
	}

	internal static long IntersectNodePtrDistance(IntersectNode*** first, IntersectNode*** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static IntersectNode** OffsetIntersectNodePtr(IntersectNode** source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagIntersectNode(std._Really_trivial_ptr_iterator_tag* tag, IntersectNode*** first, IntersectNode*** last)
	{
		return tag;
	}

	internal static void SetIntersectNodeIterator(IntersectNode*** iterator, IntersectNode** value)
	{
		*iterator = value;
	}

	internal static Join** ForwardJoinPtr(Join** pointer)
	{
		return pointer;
	}

	internal static long JoinPtrDistance(Join*** first, Join*** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static Join** OffsetJoinPtr(Join** source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagJoin(std._Really_trivial_ptr_iterator_tag* tag, Join*** first, Join*** last)
	{
		return tag;
	}

	internal static void SetJoinIterator(Join*** iterator, Join** value)
	{
		*iterator = value;
	}

	internal static TEdge** ForwardTEdgePtr(TEdge** pointer)
	{
		return pointer;
	}

	internal static long TEdgePtrDistance(TEdge*** first, TEdge*** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static TEdge** OffsetTEdgePtr(TEdge** source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagTEdge(std._Really_trivial_ptr_iterator_tag* tag, TEdge*** first, TEdge*** last)
	{
		return tag;
	}

	internal static void SetTEdgeIterator(TEdge*** iterator, TEdge** value)
	{
		*iterator = value;
	}

	internal static OutRec** ForwardOutRecPtr(OutRec** pointer)
	{
		return pointer;
	}

	internal static long OutRecPtrDistance(OutRec*** first, OutRec*** last, std.random_access_iterator_tag tag)
	{
		return *last - *first;
	}

	internal static OutRec** OffsetOutRecPtr(OutRec** source, long offset)
	{
		return source;
	}

	internal static std._Really_trivial_ptr_iterator_tag* ReturnReallyTrivialTagOutRec(std._Really_trivial_ptr_iterator_tag* tag, OutRec*** first, OutRec*** last)
	{
		return tag;
	}

	internal static void SetOutRecIterator(OutRec*** iterator, OutRec** value)
	{
		*iterator = value;
	}

	internal static std.IntPointAllocator* ForwardAlbValue(std.IntPointAllocator* value)
	{
		return value;
	}

	internal static void SwapPolyNodeVectorMetaValues(std.PolyNodeVectorMeta2* left, std.PolyNodeVectorMeta2* right)
	{
	}

	internal static LocalMinimum* ForwardLocalMinimumArg(LocalMinimum* argument)
	{
		return argument;
	}

	/// <summary>
	/// Three-step swap through a temporary. Only the pointer values in the two slots are exchanged;
	/// the IntersectNode objects stay where they are, and swapping a slot with itself leaves it
	/// unchanged.
	/// </summary>
	internal static void SwapIntersectNodePointers(IntersectNode** left, IntersectNode** right)
	{
		IntersectNode* temporary = *left;
		*left = *right;
		*right = temporary;
	}

	/// <summary>
	/// Moves the pointer stored in *where by offset elements, not bytes: an offset of 2 steps past
	/// two IntPoint values, and a negative offset steps back.
	/// </summary>
	internal static void AdvanceIntPointPointer(IntPoint** where, long offset)
	{
		*where = *where + offset;
	}

	internal static std.IntPointAllocator* ForwardAlbSource(std.IntPointAllocator* argument)
	{
		return argument;
	}

	/// <summary>
	/// Move-constructs target from source through MoveConstructIntPointAllocator; the first
	/// allocator argument is not read.
	/// </summary>
	internal static void ConstructAlbAt(std.PolyNodePointerAllocator* allocator, std.IntPointAllocator* target, std.IntPointAllocator* source)
	{
		MoveConstructIntPointAllocator(target, source);
	}

	internal static void SwapPolyNodeVectorMetaValues(std.PolyNodeVectorMeta2* left, std.PolyNodeVectorMeta2* right, std.AllocatorTag tag)
	{
	}

	internal static LocalMinimum** ForwardLocalMinimumPointerPointer(LocalMinimum** argument)
	{
		return argument;
	}

	internal static IntersectNode*** ForwardIntersectNodeTriplePointer(IntersectNode*** argument)
	{
		return argument;
	}

	/// <summary>
	/// Same update as AdvanceIntPointPointer; the random-access tag only selects this overload.
	/// </summary>
	internal static void AdvanceIntPointPointerTagged(IntPoint** where, long offset, std.random_access_iterator_tag tag)
	{
		*where = *where + offset;
	}

	internal static std.PolyNodeVectorMeta2* ForwardAmoArg(std.PolyNodeVectorMeta2* argument)
	{
		return argument;
	}

	/// <summary>
	/// memmove copies correctly even when source and destination overlap, and the destination
	/// pointer it returns is passed back to the caller.
	/// </summary>
	internal static sbyte* MoveBytes(sbyte* destination, sbyte* source, ulong count)
	{
		return (sbyte*)memmove(destination, source, count);
	}

	internal static int ReturnMinusOne()
	{
		return -1;
	}

	internal static bool IsEqualInt(int* left, int* right)
	{
		return *left == *right;
	}

	/// <summary>
	/// True for any nonzero count from CountCrossings, including a negative one.
	/// </summary>
	internal static bool HasCrossing(CCrossingBox* box)
	{
		return CountCrossings(box) != 0;
	}

	internal static void DestroyCregGrid(CREGGrid* grid)
	{
	}

	/// <summary>
	/// The flag lives in the context's first byte, which SetCregSnapFlag writes, so the two form a
	/// get/set pair. Any nonzero byte reads as true.
	/// </summary>
	internal static bool GetCregSnapFlag(CREGSnapContext* context)
	{
		return *(byte*)context != 0;
	}

	internal static void SetCregSnapFlag(CREGSnapContext* context, bool new_setting)
	{
		*(bool*)context = new_setting;
	}

	internal static CREGPolyLineStats* ForwardCregPolyLineStats(CREGPolyLineStats* stats)
	{
		return stats;
	}

	/// <summary>
	/// Reads the first four bytes of the rectangle as an int; GetCregSelectionCount does the same
	/// with the selection context set.
	/// </summary>
	internal static int GetCregRectangleValue(CREGRectangle* rectangle)
	{
		return *(int*)rectangle;
	}

	internal static int GetCregSelectionCount(CREGSelectionContextSet* contextSet)
	{
		return *(int*)contextSet;
	}

	/// <summary>
	/// Runs DestroyAutoSelectionScope first, then frees the 4-byte block only when bit 0 of flags
	/// is set. With flags 0 the object is torn down but its storage stays with its owner. The same
	/// pointer is returned either way and must not be used once it has been freed.
	/// </summary>
	internal static void* DeleteCAutoSelectionScope(CAutoSelectionScope* scope, uint flags)
	{
		DestroyAutoSelectionScope(scope);
		if ((flags & 1u) != 0u)
		{
			@delete(scope, 4ul);
		}
		return scope;
	}

	internal static void ClearZv(TextBuffer* text)
	{
		EraseText(text, 0L, -1L);
	}

	/// <summary>
	/// Wide-character counterpart of ClearZv, with the same start offset and count.
	/// </summary>
	internal static void ClearAcs(WideTextBuffer* text)
	{
		EraseWideText(text, 0L, -1L);
	}

	/// <summary>
	/// Check order matters. A zero sourceSize returns 0 before any pointer is checked, so null
	/// pointers with a zero size succeed. Otherwise a null destination, then a null source, then a
	/// too-small destination each set errno, call the invalid-parameter handler and return the
	/// matching code. For example, destinationSize 8 with sourceSize 16 copies nothing and returns
	/// ResultOutOfRangeError, while 16 and 16 copies every byte and returns 0.
	/// </summary>
	internal static int SafeMemoryCopy4(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0ul)
		{
			return 0;
		}
		if (destination == null)
		{
			*_errno() = InvalidArgumentError;
			_invalid_parameter_noinfo();
			return InvalidArgumentError;
		}
		if (source == null)
		{
			*_errno() = InvalidArgumentError;
			_invalid_parameter_noinfo();
			return InvalidArgumentError;
		}
		if (destinationSize < sourceSize)
		{
			*_errno() = ResultOutOfRangeError;
			_invalid_parameter_noinfo();
			return ResultOutOfRangeError;
		}
		// memmove keeps overlapping buffers correct, and sourceSize bytes are copied, not
		// destinationSize.
		memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Returns the rectangle's own address typed as a point. Nothing is copied, so writes through
	/// the result change the rectangle.
	/// </summary>
	internal static CPoint* CastRectToPoint(CRect* rectangle)
	{
		return (CPoint*)rectangle;
	}

	internal static void DestroyRfcObject(RFC_CObject* rfcObject)
	{
	}

	internal static CRuntimeClass* GetRuntimeClass4()
	{
		return GetBaseRuntimeClass();
	}

	internal static void CopyRfcObject(RFC_CObject* rfcObject, RFC_CObject* pSrc)
	{
	}

	/// <summary>
	/// The variant's type code is read from its first int.
	/// </summary>
	internal static eRFC_Variant_Type GetRfcVariantType(RFC_Variant* variant)
	{
		return (eRFC_Variant_Type)(*(int*)variant);
	}

	/// <summary>
	/// Sets the calculator's first byte to 1 and returns the same pointer.
	/// </summary>
	internal static CLinePointDistance* ResetLinePointDistance(CLinePointDistance* calculator)
	{
		*(byte*)calculator = 1;
		return calculator;
	}

	/// <summary>
	/// Finds the point on segment (xx1,yy1)-(xx2,yy2) nearest to (xp,yp), writes the distance to
	/// *dist and that point to *xi and *yi. It returns 1 when the nearest point is the start, 3
	/// when it is the end and 2 when it lies strictly between them.
	/// </summary>
	internal static int ComputeLinePointDistance(CLinePointDistance* calculator, double xx1, double yy1, double xx2, double yy2, double xp, double yp, double* dist, double* xi, double* yi)
	{
		// A zero-length segment is handled first, because segmentLength would be 0 and the
		// unit-vector division below would produce NaN or infinity. It returns 1 with the shared
		// endpoint.
		if (xx1 == xx2 && yy1 == yy2)
		{
			double endDx = xp - xx2;
			double endDy = yp - yy2;
			*dist = System.Math.Sqrt(endDy * endDy + endDx * endDx);
			*xi = xx2;
			*yi = yy2;
			return 1;
		}
		double segmentDx = xx2 - xx1;
		double segmentDy = yy2 - yy1;
		double segmentLength = System.Math.Sqrt(segmentDy * segmentDy + segmentDx * segmentDx);
		double unitX = segmentDx / segmentLength;
		double unitY = segmentDy / segmentLength;
		double startDx = xp - xx1;
		double startDy = yp - yy1;
		// Signed distance along the segment from its start to the foot of the perpendicular
		// dropped from the point. Example: segment (0,0)-(4,0) and point (2,3) give length 4, unit
		// vector (1,0) and projection 2.
		double projection = startDy * unitY + unitX * startDx;
		// At or before the start, the start is nearest. Point (-1,1) on the example segment gives
		// projection -1, distance √2 and return value 1.
		if (projection <= 0d)
		{
			*dist = System.Math.Sqrt(startDy * startDy + startDx * startDx);
			*xi = xx1;
			*yi = yy1;
			return 1;
		}
		// At or past the end, the end is nearest. Point (6,0) gives projection 6, which is at
		// least 4, so the distance is 2 and the return value is 3.
		if (projection >= segmentLength)
		{
			double endDx = xp - xx2;
			double endDy = yp - yy2;
			*dist = System.Math.Sqrt(endDy * endDy + endDx * endDx);
			*xi = xx2;
			*yi = yy2;
			return 3;
		}
		// Pythagoras: squared distance to the start minus squared projection gives the squared
		// perpendicular distance. Rounding can push it slightly below zero, so its absolute value
		// is taken before the root. For (2,3): 4+9-4 = 9, distance 3, foot (2,0), return value 2.
		double squaredDistance = startDy * startDy + startDx * startDx - projection * projection;
		*dist = System.Math.Sqrt(squaredDistance < 0d ? -squaredDistance : squaredDistance);
		*xi = segmentDx * projection / segmentLength + xx1;
		*yi = segmentDy * projection / segmentLength + yy1;
		return 2;
	}

	/// <summary>
	/// Reverses the low len bits of code. Each pass moves code's low bit into result and shifts
	/// result left, and the final right shift undoes the extra shift of the last pass. Example:
	/// code 6 (110) with len 3 gives result 0, then 2, then 6, and 6&gt;&gt;1 = 3 (011). The
	/// do-while always runs once, so len 0 gives the same result as len 1.
	/// </summary>
	internal static uint bi_reverse(uint code, int len)
	{
		uint result = 0u;
		do
		{
			result = result | code & 1u;
			code = code >> 1;
			result = result << 1;
			len = len - 1;
		} while (len > 0);
		return result >> 1;
	}

	/// <summary>
	/// A zero *size returns 0 without calling ReadZipData and leaves *size as it is. Otherwise up
	/// to *size bytes are read from the TZip in param into buf. A nonzero result resets *size to 0,
	/// while a zero result leaves the requested count in place.
	/// </summary>
	internal static uint ReadZipWithSize(void* param, sbyte* buf, uint* size)
	{
		uint requested = *size;
		if (requested == 0u)
		{
			return 0u;
		}
		uint result = ReadZipData((TZip*)param, buf, requested);
		if (result != 0u)
		{
			*size = 0u;
		}
		return result;
	}

	/// <summary>
	/// Same zero-size shortcut as ReadZipWithSize, but the size is passed by value, so nothing is
	/// written back.
	/// </summary>
	internal static uint ReadZipBuffer(void* param, sbyte* buf, uint size)
	{
		if (size == 0u)
		{
			return 0u;
		}
		return ReadZipData((TZip*)param, buf, size);
	}

	/// <summary>
	/// The first eight bytes of the state are read as a long and passed to ReadZipFromParam as its
	/// read parameter.
	/// </summary>
	internal static uint ReadZipFromState(TState* state, sbyte* buf, uint size)
	{
		return ReadZipFromParam(*(long*)state, buf, size);
	}

	/// <summary>
	/// Same destroy-then-optional-free pattern as DeleteCAutoSelectionScope: DestroyTZip always
	/// runs, and the block is released only when bit 0 of flags is set.
	/// </summary>
	internal static void* DeleteTZip(TZip* zip, uint flags)
	{
		DestroyTZip(zip);
		if ((flags & 1u) != 0u)
		{
			@delete(zip, 16592ul);
		}
		return zip;
	}

	/// <summary>
	/// The three creation overloads differ only in source kind and length. Handles and file names
	/// pass 0, a memory block passes len, and the password goes through unchanged.
	/// </summary>
	internal static HZIP__* CreateZipHandle(void* h, sbyte* password)
	{
		return CreateZipInternal(h, 0u, ZipSourceHandle, password);
	}

	internal static HZIP__* CreateZip(sbyte* fn, sbyte* password)
	{
		return CreateZipInternal(fn, 0u, ZipSourceFileName, password);
	}

	internal static HZIP__* CreateZip(void* z, uint len, sbyte* password)
	{
		return CreateZipInternal(z, len, ZipSourceMemory, password);
	}

	/// <summary>
	/// A null handle is rejected before its first int is read. Any kind value other than
	/// ZipHandleKindZip, including ZipHandleKindUnzip, gives false.
	/// </summary>
	internal static bool IsZipHandleZ(HZIP__* hz)
	{
		if (hz == null)
		{
			return false;
		}
		return *(int*)hz == ZipHandleKindZip;
	}

	/// <summary>
	/// _mbsicmp compares case-insensitively by multibyte character rather than by single byte,
	/// returning a negative, zero or positive value.
	/// </summary>
	internal static int _tcsicmp(sbyte* string1, sbyte* string2)
	{
		return _mbsicmp((byte*)string1, (byte*)string2);
	}

	/// <summary>
	/// _mbsstr returns a pointer to the first occurrence of pattern in text, or null when there is
	/// none, matching whole multibyte characters.
	/// </summary>
	internal static sbyte* FindSubstring(sbyte* text, sbyte* pattern)
	{
		return (sbyte*)_mbsstr((byte*)text, (byte*)pattern);
	}

	/// <summary>
	/// Allocation callback in zlib's signature. opaque is not read, and calloc returns a zeroed
	/// block of items times size bytes. FreeZlibMemory is the matching release.
	/// </summary>
	internal static void* zcalloc(void* opaque, uint items, uint size)
	{
		return calloc(items, size);
	}

	internal static void FreeZlibMemory(void* opaque, void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Calls the internal info reader with null as its third argument; every buffer and buffer size
	/// from the caller is passed on unchanged.
	/// </summary>
	internal static int unzGetCurrentFileInfo(unz_s* @file, unz_file_info_s* pfile_info, sbyte* szFileName, uint fileNameBufferSize, void* extraField, uint extraFieldBufferSize, sbyte* szComment, uint commentBufferSize)
	{
		return unzlocal_GetCurrentFileInfoInternal(@file, pfile_info, null, szFileName, fileNameBufferSize, extraField, extraFieldBufferSize, szComment, commentBufferSize);
	}

	/// <summary>
	/// Same destroy-then-optional-free pattern as DeleteTZip, applied to the unzip object through
	/// DestroyTUnzip.
	/// </summary>
	internal static void* DeleteTUnzip(TUnzip* unzip, uint flags)
	{
		DestroyTUnzip(unzip);
		if ((flags & 1u) != 0u)
		{
			@delete(unzip, 600ul);
		}
		return unzip;
	}

	/// <summary>
	/// The open overloads mirror the create ones, with the same source kinds and lengths, but go
	/// through OpenZipInternal.
	/// </summary>
	internal static HZIP__* OpenZipHandle(void* h, sbyte* password)
	{
		return OpenZipInternal(h, 0u, ZipSourceHandle, password);
	}

	internal static HZIP__* OpenZip(sbyte* fn, sbyte* password)
	{
		return OpenZipInternal(fn, 0u, ZipSourceFileName, password);
	}

	internal static HZIP__* OpenZip(void* z, uint len, sbyte* password)
	{
		return OpenZipInternal(z, len, ZipSourceMemory, password);
	}

	internal static bool IsZipHandleU(HZIP__* hz)
	{
		if (hz == null)
		{
			return false;
		}
		return *(int*)hz == ZipHandleKindUnzip;
	}

	/// <summary>
	/// _mbsnbcpy copies at most count bytes of the multibyte source into destination.
	/// </summary>
	internal static sbyte* CopyStringLimited(sbyte* destination, sbyte* source, ulong count)
	{
		return (sbyte*)_mbsnbcpy((byte*)destination, (byte*)source, count);
	}

	/// <summary>
	/// The filter flag is kept in the filter's first byte. GetCregDatabaseFilterFlag reads it back,
	/// and any nonzero byte counts as true.
	/// </summary>
	internal static void SetCregDatabaseFilterFlag(CREGDatabase.CREGDatabaseFilter* filter, bool new_setting)
	{
		*(bool*)filter = new_setting;
	}

	internal static bool GetCregDatabaseFilterFlag(CREGDatabase.CREGDatabaseFilter* filter)
	{
		return *(byte*)filter != 0;
	}

	internal static bool IsCregDatabaseEmpty(CREGDatabase* database)
	{
		return false;
	}

	/// <summary>
	/// Round-trips with ApplyBoolAction: ApplyBoolAction(x, ConvertBoolToAction(b)) returns b for
	/// any x. The database is not read.
	/// </summary>
	internal static int ConvertBoolToAction(CREGDatabase* database, bool bool_to_convert)
	{
		return bool_to_convert ? BoolActionSet : BoolActionClear;
	}

	/// <summary>
	/// Example: old_value true with BoolActionToggle gives false, and old_value false with
	/// BoolActionSet gives true.
	/// </summary>
	internal static bool ApplyBoolAction(CREGDatabase* database, bool old_value, int action)
	{
		switch (action)
		{
			case BoolActionSet:
				return true;
			case BoolActionClear:
				return false;
			case BoolActionToggle:
				return !old_value;
		}
		// Any code other than the three actions lands here and gives false, whatever old_value is.
		return false;
	}

	/// <summary>
	/// Enabling and disabling both go through SetCregDatabaseEnabled, differing only in the flag
	/// passed.
	/// </summary>
	internal static void EnableCregDatabase(CREGDatabase* database)
	{
		SetCregDatabaseEnabled(database, true);
	}

	internal static void DisableCregDatabase(CREGDatabase* database)
	{
		SetCregDatabaseEnabled(database, false);
	}

	/// <summary>
	/// The lookups below all call the full FindEntityAtPoint overload. Its arguments are the
	/// database, transform, mouse point and result point, a bool, the entity type, subtype and
	/// layer, another bool, the first exclusion, the segment start and end, the second exclusion
	/// and a final pointer. Among these wrappers, only this one forwards the segment pointers.
	/// </summary>
	internal static CEntity* FindEntityAtPoint(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, DPoint* pSeg_start, DPoint* pSeg_end, CEntity* pEntityToExclude, CEntity* pSecondEntityToExclude)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, false, AnyEntityType, AnySubType, AnyLayer, false, pEntityToExclude, pSeg_start, pSeg_end, pSecondEntityToExclude, null);
	}

	/// <summary>
	/// Unlike the other wrappers, it passes true as the fifth argument, and it passes no exclusions
	/// and no segment outputs.
	/// </summary>
	internal static CEntity* FindEntityAtPointNoExclude(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, true, AnyEntityType, AnySubType, AnyLayer, false, null, null, null, null, null);
	}

	/// <summary>
	/// This and the next two wrappers each replace one of the three wildcards with the caller's
	/// value and leave the other two as wildcards.
	/// </summary>
	internal static CEntity* FindEntityOfType(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, int entity_type)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, false, entity_type, AnySubType, AnyLayer, false, null, null, null, null, null);
	}

	internal static CEntity* FindEntityOfSubType(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, int sub_type)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, false, AnyEntityType, sub_type, AnyLayer, false, null, null, null, null, null);
	}

	internal static CEntity* FindEntityOnLayer(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, int layer)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, false, AnyEntityType, AnySubType, layer, false, null, null, null, null, null);
	}

	/// <summary>
	/// Forwards both exclusions but passes null for the segment outputs.
	/// </summary>
	internal static CEntity* FindEntityExcludingTwo(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, CEntity* pEntityToExclude, CEntity* pSecondEntityToExclude)
	{
		return FindEntityAtPoint(database, pConvert, w_mouse_point, point_found, false, AnyEntityType, AnySubType, AnyLayer, false, pEntityToExclude, null, null, pSecondEntityToExclude, null);
	}

	/// <summary>
	/// A null context gives false. Otherwise the entity counts as snapped when the context holds
	/// the entity itself or the owner returned by GetOwnerEntity. The owner check is skipped when
	/// the entity itself matches.
	/// </summary>
	internal static bool IsEntitySnapped(CREGDatabase* database, CEntity* pEntity, CREGSnapContext* pSnapContext)
	{
		bool snapped = false;
		if (pSnapContext != null)
		{
			if (SnapContextContains(pSnapContext, pEntity) || SnapContextContains(pSnapContext, GetOwnerEntity(pEntity)))
			{
				snapped = true;
			}
		}
		return snapped;
	}

	/// <summary>
	/// Forwards the caller's window type and filter with the default scope. SelectInArea instead
	/// fixes the area scope together with the default window type and filter.
	/// </summary>
	internal static void SelectWithFilter(CREGDatabase* database, int select_type, double upper, double left, double lower, double right, int layer, int entity_type, int sub_type, int window_type, int select_filter)
	{
		SelectEntities(database, select_type, upper, left, lower, right, layer, entity_type, sub_type, SelectionScopeDefault, window_type, select_filter);
	}

	internal static void SelectInArea(CREGDatabase* database, int select_type, double upper, double left, double lower, double right, int layer, int entity_type, int sub_type)
	{
		SelectEntities(database, select_type, upper, left, lower, right, layer, entity_type, sub_type, SelectionScopeArea, DefaultWindowType, DefaultSelectFilter);
	}

	/// <summary>
	/// The SelectAll wrappers choose among all-layers, area and default scopes. The parameterless
	/// ones pass wildcards for layer, entity type and subtype.
	/// </summary>
	internal static void SelectAllLayers(CREGDatabase* database)
	{
		SelectAll(database, SelectionScopeAllLayers, AnyLayer, AnyEntityType, AnySubType);
	}

	internal static void SelectAllInArea(CREGDatabase* database)
	{
		SelectAll(database, SelectionScopeArea, AnyLayer, AnyEntityType, AnySubType);
	}

	internal static void SelectAllInArea(CREGDatabase* database, int layer, int entity_type, int sub_type)
	{
		SelectAll(database, SelectionScopeArea, layer, entity_type, sub_type);
	}

	internal static void SelectAllDefault(CREGDatabase* database)
	{
		SelectAll(database, SelectionScopeDefault, AnyLayer, AnyEntityType, AnySubType);
	}

	internal static void SelectAllDefault(CREGDatabase* database, int layer, int entity_type, int sub_type)
	{
		SelectAll(database, SelectionScopeDefault, layer, entity_type, sub_type);
	}

	/// <summary>
	/// CountDefault and CountInArea pass the same arguments and differ only in the scope code.
	/// </summary>
	internal static int CountDefault(CREGDatabase* database, int layer, int entity_type, int sub_type)
	{
		return CountEntities(database, layer, entity_type, sub_type, SelectionScopeDefault);
	}

	internal static int CountInArea(CREGDatabase* database, int layer, int entity_type, int sub_type)
	{
		return CountEntities(database, layer, entity_type, sub_type, SelectionScopeArea);
	}

	/// <summary>
	/// Asks about the entity type across any layer and any subtype.
	/// </summary>
	internal static bool IsEntityTypeSelected(CREGDatabase* database, int entity_type)
	{
		return IsEntityTypeSelected(database, AnyLayer, entity_type, AnySubType);
	}

	/// <summary>
	/// Selects by entity type alone: SelectByEntityType with no window type, a zeroed rectangle,
	/// wildcard layer and subtype, the caller's scope and null for the last two arguments.
	/// </summary>
	internal static void SelectEntityTypeInScope(CREGDatabase* database, int entity_type, int selection_scope)
	{
		SelectEntitiesWithScope(database, SelectByEntityType, NoWindowType, 0d, 0d, 0d, 0d, AnyLayer, entity_type, AnySubType, selection_scope, null, null);
	}
}
