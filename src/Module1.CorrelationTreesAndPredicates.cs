/*
 * Small unsafe helpers for native containers of correlation entries, material sets and tree nodes,
 * plus a few window, COM and geometry routines. Most container helpers either reinterpret a
 * pointer as another view type, read or write the first pointer-sized word of a struct, or step
 * through memory in fixed element sizes: 24 bytes for CORRELATION_ENTRY, 72 for CORR_STATS_VAR and
 * 40 for tree nodes. The two allocators choose AllocateAligned or @new by byte count. The geometry
 * routines at the end test points against segments, points and triangles, and PointInTriangle uses
 * PointOnSegment for its edge cases.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Writes a zero byte through each pointer, which sets all three flags to false. All three
	/// pointers are dereferenced, so none may be null.
	/// </summary>
	internal static unsafe void ClearBoolFlags(bool* bold, bool* italic, bool* underlined)
	{
		*(sbyte*)bold = 0;
		*(sbyte*)italic = 0;
		*(sbyte*)underlined = 0;
	}

	internal static unsafe CWnd* GetCaptureWindow()
	{
		// Passes the handle returned by GetCapture to WindowFromHandle and returns the resulting
		// CWnd pointer unchanged.
		return WindowFromHandle(GetCapture());
	}

	internal static unsafe int RectContainsPoint(CRect* rect, tagPOINT point)
	{
		// Treats the CRect as a tagRECT, which depends on the two sharing a layout. PtInRect's
		// nonzero or zero result is returned as is.
		return PtInRect((tagRECT*)rect, point);
	}

	internal static unsafe CPoint* RectAsPoint(CRect* rect)
	{
		// Returns the same address typed as a point, so the result covers the rectangle's first
		// two coordinates, which are left and top in the RECT layout.
		return (CPoint*)rect;
	}

	internal static unsafe void InflateRectBy(CRect* rect, int x, int y)
	{
		// InflateRect works in place, moving each side outward by x horizontally and y vertically,
		// and negative values shrink the rectangle. For example, (10,10,20,20) with x=2 and y=3
		// becomes (8,7,22,23).
		InflateRect((tagRECT*)rect, x, y);
	}

	internal static unsafe int SafeMemoryCopy2(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// The zero-size check runs before the null checks, so a copy of 0 bytes reports success
		// even when either pointer is null.
		if (_SourceSize == 0)
		{
			return 0;
		}
		// Each failure sets errno, calls the invalid-parameter handler and returns the same code:
		// 22 (EINVAL) for a null pointer, or 34 (ERANGE) when the destination is too small. For
		// example, a 16-byte source into an 8-byte destination returns 34 and copies nothing.
		if (_Destination == null)
		{
			*(int*)(void*)_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*(int*)(void*)_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*(int*)(void*)_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used rather than memcpy, so overlapping source and destination ranges are
		// copied correctly.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe void RegisterExitCleanup()
	{
		// Adds ExitCleanupCallback to the managed atexit list through a function pointer, so the
		// callback runs at exit rather than here.
		_atexit_m((delegate*<void>)(&ExitCleanupCallback));
	}

	internal static unsafe void RunCleanup()
	{
		ReleaseStaticResources();
	}

	/// <summary>
	/// Overwrites the first pointer-sized field of the GraphicsPath object with nativePath and does
	/// nothing with the value it replaces.
	/// </summary>
	internal static unsafe void SetNativePath(Gdiplus.GraphicsPath* path, Gdiplus.GpPath* nativePath)
	{
		*(IntPtr*)path = (IntPtr)(void*)nativePath;
	}

	internal static unsafe ATL.ATLImplementationDetails.CImageStaticInitializer* InitializeImageStatics(ATL.ATLImplementationDetails.CImageStaticInitializer* initializer)
	{
		// Runs the two initializers in this order and returns the same pointer, so the call can be
		// used where a constructor result is expected.
		InitializeImageSupport();
		InitializeImageDefaults();
		return initializer;
	}

	internal static void ThrowIfFailed(int hr)
	{
		// A negative HRESULT has the severity bit set and means failure, and _com_issue_error then
		// throws. S_OK (0) and S_FALSE (1) both pass.
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	internal static unsafe _variant_t* CopyVariant(_variant_t* target, _variant_t* varSrc)
	{
		// VariantCopy clears its destination first, so the target must hold a valid empty variant
		// rather than uninitialized memory before the copy.
		VariantInit((tagVARIANT*)target);
		int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		return target;
	}

	internal static unsafe void ResetTabInfo(CMFCRestoredTabInfo* info)
	{
		ResetElement((ATL.ElementBase*)info);
	}

	internal static unsafe OptimizationSettings* InitOptimizationSettings(OptimizationSettings* settings)
	{
		SetDefaultOptimizationSettings(settings);
		return settings;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreCorrelated(CorrelationMatrix* matrix, int mat_var1, int prop_var1, int mat_var2, int prop_var2)
	{
		// Both (matrix variable, property variable) pairs must resolve to an index other than -1,
		// or the result is false. Each lookup runs twice, once for the check and once to get the
		// index that is passed to the index-based overload.
		if (FindVariableIndex(matrix, mat_var1, prop_var1) != -1 && FindVariableIndex(matrix, mat_var2, prop_var2) != -1)
		{
			return AreCorrelated(matrix, FindVariableIndex(matrix, mat_var1, prop_var1), FindVariableIndex(matrix, mat_var2, prop_var2));
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ValidateCorrelationMatrix(CorrelationMatrix* matrix)
	{
		// PrepareCorrelationMatrix must run before the check, and the returned value comes only
		// from CheckCorrelationMatrix.
		PrepareCorrelationMatrix(matrix);
		return CheckCorrelationMatrix(matrix);
	}

	internal static unsafe void AssignMaterials(CorrelationMatrix* matrix, std.MaterialSet* spatialMaterials)
	{
		// Copies spatialMaterials into the matrix through the shared tree view. AssignTree does
		// nothing if both pointers are the same.
		AssignTree((std.TreeBase*)matrix, (std.TreeBase*)spatialMaterials);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeysDiffer(std.Record8Slot099* key, std.Record8Slot099* _Right)
	{
		// Compares only the pointer stored in each key's first word. Nothing the two keys point to
		// is compared.
		return ((nint)(*(void**)key) != (nint)(*(void**)_Right) ? true : false);
	}

	/// <summary>
	/// Sets the stored entry pointer to null.
	/// </summary>
	internal static unsafe std.Record8Slot121* ResetIterator(std.Record8Slot121* iterator)
	{
		*(IntPtr*)iterator = new IntPtr(0);
		return iterator;
	}

	internal static unsafe CORRELATION_ENTRY* EntryAt(std.EntryVector* vector, ulong _Pos)
	{
		// The vector's first word holds the address of its first entry, and entries are 24 bytes
		// apart. For example, _Pos 3 gives base + 72. There is no bounds check.
		return (CORRELATION_ENTRY*)(*(long*)vector + (long)(_Pos * 24));
	}

	internal static unsafe std.Record8Slot121* CopyIteratorFrom(std.EntryVector* vector, std.Record8Slot121* result)
	{
		*(IntPtr*)result = *(IntPtr*)vector;
		return result;
	}

	internal static unsafe void PushEntry(std.EntryVector* vector, CORRELATION_ENTRY* _Val)
	{
		AppendEntry(vector, _Val);
	}

	internal static unsafe void ClearEntries(std.EntryVector* vector)
	{
		ClearEntryStorage(vector);
	}

	internal static unsafe std.ValueIterator* InsertValue(std.TripleWordBlock* block, std.ValueIterator* result, std.Record8Slot119 _Where, std.PointerTarget* _Val)
	{
		EmplaceValue(block, result, _Where, _Val);
		return result;
	}

	internal static unsafe std.MaterialSet* AssignMaterialsFrom(std.MaterialSet* target, std.MaterialSet* _Right)
	{
		AssignTree((std.TreeBase*)target, (std.TreeBase*)_Right);
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeysEqual(std.Record8Slot099* key, std.Record8Slot099* _Right)
	{
		return (nint)(*(void**)key) == (nint)(*(void**)_Right);
	}

	internal static unsafe std.Record8Slot099* ResetKey(std.Record8Slot099* key)
	{
		*(IntPtr*)key = new IntPtr(0);
		return key;
	}

	/// <summary>
	/// Only _Parg is stored, and it becomes the entry address that the iterator holds.
	/// </summary>
	internal static unsafe std.Record8Slot121* MakeIterator(std.Record8Slot121* iterator, CORRELATION_ENTRY* _Parg, std._Container_base0* _Pvector)
	{
		*(IntPtr*)iterator = (IntPtr)(void*)_Parg;
		return iterator;
	}

	internal static unsafe CORRELATION_ENTRY** GetEntryPointer(std.Record24Slot045* storage)
	{
		return (CORRELATION_ENTRY**)storage;
	}

	internal static unsafe CORRELATION_ENTRY** GetEntryPointerAlt(std.Record24Slot045* storage)
	{
		return (CORRELATION_ENTRY**)storage;
	}

	internal static unsafe std.IteratorBase* AsIteratorBase(std.Record24Slot045* storage)
	{
		return (std.IteratorBase*)storage;
	}

	internal static unsafe std.EntryAllocator* AsAllocatorView(std.Record24Slot045* storage)
	{
		return (std.EntryAllocator*)storage;
	}

	internal static unsafe std.EntryAllocator* AsAllocatorViewAlt(std.Record24Slot045* storage)
	{
		return (std.EntryAllocator*)storage;
	}

	internal static unsafe void DestroyEntries(std.Record24Slot045* storage)
	{
	}

	internal static unsafe void FreeEntries(std.Record24Slot045* storage, std.EntryAllocator* _Al)
	{
	}

	internal static unsafe void FreeStatsEntries(std.Record24Slot046* storage, std.StatsAllocator* _Al)
	{
	}

	internal static unsafe std.ValueNode* GetEndNode(std.NodeHandle* handle)
	{
		// Adds 28 bytes to the node address held in the handle's first word and returns that
		// address as the node's value.
		return (std.ValueNode*)(*(long*)handle + 28L);
	}

	internal static unsafe void FreeNodeTree(std.NodeContainer* container)
	{
		// Passes the node address held in the container's first word to DeallocateNode, which
		// deletes exactly 40 bytes.
		DeallocateNode((std.NodeAllocator*)container, *(std.TreeNode**)container);
	}

	internal static unsafe std.TreeBase* AssignTree(std.TreeBase* target, std.TreeBase* _Right)
	{
		// The self-assignment guard matters because ClearTree runs before CopyTree. Without the
		// guard, assigning a tree to itself would empty the source before it was copied.
		if ((nint)target != (nint)_Right)
		{
			ClearTree(target);
			CopyTree(target, _Right, default(std.TreeBase._Copy_tag));
		}
		return target;
	}

	internal static unsafe void ClearEntryRange(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last)
	{
	}

	internal static unsafe void EraseEntryRange(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last)
	{
	}

	internal static unsafe std.ValueNode* IdentityValue(std.ValueNode* _Val)
	{
		return _Val;
	}

	internal static unsafe std.IteratorBase* AsIteratorBaseFromNode(std.NodeBase* node)
	{
		return (std.IteratorBase*)node;
	}

	internal static unsafe std.EntryAllocator* AsEntryAllocator(std.NodeBase* node)
	{
		return (std.EntryAllocator*)node;
	}

	internal static unsafe std.EntryAllocator* AsEntryAllocatorAlt(std.NodeBase* node)
	{
		return (std.EntryAllocator*)node;
	}

	internal static unsafe void SwapKeys(std.Record8Slot099* key, std.Record8Slot099* _Right)
	{
	}

	/// <summary>
	/// Stores the entry address in the key's first word. Key comparisons later read only this word.
	/// </summary>
	internal static unsafe std.Record8Slot099* MakeKey(std.Record8Slot099* key, CORRELATION_ENTRY* _Parg, std._Container_base0* _Pvector)
	{
		*(IntPtr*)key = (IntPtr)(void*)_Parg;
		return key;
	}

	internal static unsafe std.IteratorBase* AsIteratorBaseAlt(std.Record24Slot045* storage)
	{
		return (std.IteratorBase*)storage;
	}

	internal static unsafe std.ValueNode* GetEndNodeValue(std.NodeHandle* handle)
	{
		return (std.ValueNode*)(*(long*)handle + 28L);
	}

	internal static unsafe std.NodeList* AsNodeList(std.NodeContainer* container)
	{
		return (std.NodeList*)container;
	}

	internal static unsafe std.NodeAllocator* AsNodeAllocator(std.NodeContainer* container)
	{
		return (std.NodeAllocator*)container;
	}

	internal static unsafe std.StatsBase* AsStatsBase(std.NodeContainer* container)
	{
		return (std.StatsBase*)container;
	}

	internal static unsafe std.StatsBase* AsStatsBaseAlt(std.NodeContainer* container)
	{
		return (std.StatsBase*)container;
	}

	internal static unsafe void AttachNode(std.NodeContainer* container, std.TreeNode* _Pnode)
	{
		// Despite its name, this frees _Pnode through DeallocateNode.
		DeallocateNode((std.NodeAllocator*)container, _Pnode);
	}

	internal static unsafe void ReleaseNodeAllocator(std.NodeContainer* container, std.NodeAllocator* _Al)
	{
	}

	/// <summary>
	/// Copies the tree's first word, its head node pointer, into the handle.
	/// </summary>
	internal static unsafe std.NodeHandle* CopyHeadHandle(std.TreeBase* tree, std.NodeHandle* result)
	{
		*(IntPtr*)result = *(IntPtr*)tree;
		return result;
	}

	internal static unsafe std.IteratorBase* AsIteratorBaseFromNodeAlt(std.NodeBase* node)
	{
		return (std.IteratorBase*)node;
	}

	internal static unsafe std.NodeTreeBase* AsNodeTreeBase(std.NodeTreeContainer* container)
	{
		return (std.NodeTreeBase*)container;
	}

	internal static unsafe std.NodeTreeBase* AsNodeTreeBaseAlt(std.NodeTreeContainer* container)
	{
		return (std.NodeTreeBase*)container;
	}

	internal static unsafe std.StatsBase* AsStatsBaseFromTree(std.NodeTreeContainer* container)
	{
		return (std.StatsBase*)container;
	}

	internal static unsafe std.StatsBase* AsStatsBaseFromTreeAlt(std.NodeTreeContainer* container)
	{
		return (std.StatsBase*)container;
	}

	internal static unsafe std.NodeList* AsNodeList(std.NodeTreeBase* tree)
	{
		return (std.NodeList*)tree;
	}

	internal static unsafe std.NodeAllocator* AsNodeAllocator(std.NodeTreeBase* tree)
	{
		return (std.NodeAllocator*)tree;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NodesDiffer(std.NodeIterator* iterator, std.NodeIterator* _Right)
	{
		// Iterators are equal exactly when their first words hold the same node address.
		return ((nint)(*(void**)iterator) != (nint)(*(void**)_Right) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NodesEqual(std.NodeIterator* iterator, std.NodeIterator* _Right)
	{
		return (nint)(*(void**)iterator) == (nint)(*(void**)_Right);
	}

	internal static unsafe std.ValueNode* GetEndValue(std.NodeIterator* iterator)
	{
		// Uses the same 28-byte offset as GetEndNode, but takes the base from the iterator.
		return (std.ValueNode*)(*(long*)iterator + 28L);
	}

	internal static unsafe std.NodeHandle* InitNodeHandle(std.NodeHandle* handle, std.TreeNode* _Pnode, std.NodeList* _Plist)
	{
		*(IntPtr*)handle = (IntPtr)(void*)_Pnode;
		return handle;
	}

	internal static unsafe std.TreeNode** HeadNodeSlot(std.NodeList* list)
	{
		// Returns the address 16 bytes into the node that the list's first word points to, typed
		// as a node-pointer slot.
		return (std.TreeNode**)(*(long*)list + 16L);
	}

	internal static unsafe std.TreeNode** HeadNodePointer(std.NodeList* list)
	{
		// Returns the node address itself as a slot pointer, which is the field at offset 0 of
		// that node.
		return (std.TreeNode**)(*(long*)list);
	}

	internal static unsafe std.TreeNode** NextNodeSlot(std.NodeList* list)
	{
		// Returns the field 8 bytes into the node that the list's first word points to.
		return (std.TreeNode**)(*(long*)list + 8L);
	}

	internal static unsafe std.NodeAllocator* AsNodeAllocatorAlt(std.NodeContainer* container)
	{
		return (std.NodeAllocator*)container;
	}

	internal static unsafe void ClearNodeTree(std.NodeContainer* container)
	{
	}

	internal static unsafe void ClearNodeTreeAlt(std.NodeContainer* container)
	{
	}

	internal static unsafe void InitHeadNode(std.NodeContainer* container)
	{
		*(IntPtr*)container = new IntPtr(CreateHeadNode(container));
	}

	internal static unsafe std.NodeAllocator* AsNodeAllocatorFromTree(std.NodeTreeBase* tree)
	{
		return (std.NodeAllocator*)tree;
	}

	internal static unsafe std.NodeIterator* ReleaseNodes(std.NodeIterator* iterator)
	{
		ResetIteratorNode((std.NodeIteratorBase*)iterator);
		return iterator;
	}

	internal static unsafe std.NodeIterator* InitNodeIterator(std.NodeIterator* iterator, std.TreeNode* _Pnode, std.NodeList* _Plist)
	{
		*(IntPtr*)iterator = (IntPtr)(void*)_Pnode;
		return iterator;
	}

	internal static unsafe std.TreeNode* AllocateNodes(std.NodeAllocator* allocator, ulong _Count)
	{
		// The size is 40 bytes per node. The result is null for a count of 0, @new for totals
		// below 4096 bytes, and AllocateAligned for totals of 4096 bytes or more. For example, 100
		// nodes take 4000 bytes through @new, while 103 nodes take 4120 bytes through
		// AllocateAligned.
		ulong byteCount = _Count * 40;
		// 461168601842738790 is the largest count whose product with 40 fits in 64 bits. Above it,
		// the wrapped byteCount is ignored and ulong.MaxValue bytes are requested instead.
		void* result = ((461168601842738790 >= _Count) ? ((byteCount >= 4096) ? AllocateAligned(byteCount) : ((byteCount == 0) ? null : @new(byteCount))) : AllocateAligned(ulong.MaxValue));
		return (std.TreeNode*)result;
	}

	internal static unsafe std.NodeIteratorBase* InitIteratorNode(std.NodeIteratorBase* iterator, std.TreeNode* _Pnode, std.NodeList* _Plist)
	{
		*(IntPtr*)iterator = (IntPtr)(void*)_Pnode;
		return iterator;
	}

	internal static unsafe void ClearAll(StringBuffer* text)
	{
		EraseRange(text, 0L, -1L);
	}

	internal static unsafe CORRELATION_ENTRY* DereferenceIterator(std.Record8Slot121* _It)
	{
		// The iterator's first word is the entry address, which is returned here typed as an entry
		// pointer.
		return (CORRELATION_ENTRY*)(*(long*)_It);
	}

	internal static unsafe std.IteratorBase* ReturnIteratorBase(std.IteratorBase* _Val)
	{
		return _Val;
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryPointer(CORRELATION_ENTRY* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void DestroyEntry(std.EntryAllocator* allocator, CORRELATION_ENTRY* _Ptr)
	{
	}

	internal static unsafe std.EntryVector* ReturnEntries(std.EntryVector* _Val)
	{
		return _Val;
	}

	internal static unsafe void AssignEntryRange(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last)
	{
		// The forward_iterator_tag argument picks the range-assignment overload of
		// AssignEntriesFrom.
		AssignEntriesFrom(vector, _First, _Last, default(std.forward_iterator_tag));
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryArg(CORRELATION_ENTRY* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.InsertResult* InsertKeyValue(std.MaterialSet* materials, std.InsertResult* result, int* _Keyval)
	{
		// InsertUniqueKey fills the caller's result, and the same pointer is returned for
		// chaining.
		InsertUniqueKey(materials, result, _Keyval);
		return result;
	}

	internal static unsafe std.StatsVector* ReturnStatsBase(std.StatsVector* _Val)
	{
		return _Val;
	}

	internal static unsafe void AssignStatsRange(std.StatsVector* vector, CORR_STATS_VAR* _First, CORR_STATS_VAR* _Last)
	{
		AssignStatsFrom(vector, _First, _Last, default(std.forward_iterator_tag));
	}

	internal static unsafe void SwapAllocators(std.EntryAllocator* _Left, std.EntryAllocator* _Right)
	{
	}

	internal static unsafe void SwapStatsAllocators(std.StatsAllocator* _Left, std.StatsAllocator* _Right)
	{
	}

	internal static unsafe std.TreeBase* ReturnTree(std.TreeBase* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyEntryRange(CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, std.EntryAllocator* _Al)
	{
	}

	internal static unsafe std.ValueNode* ReturnValueNode(std.ValueNode* _Val)
	{
		return _Val;
	}

	internal static unsafe void DeallocateNode(std.NodeAllocator* _Al, std.TreeNode* _Ptr)
	{
		// The size passed to delete is 40, which matches the per-node size in AllocateNodes. It is
		// correct only for pointers obtained there with a count of 1.
		delete((void*)_Ptr, 40uL);
	}

	internal static unsafe void SwapNodeAllocators(std.NodeAllocator* _Left, std.NodeAllocator* _Right)
	{
	}

	internal static unsafe std.NodeList* ReturnListPointer(std.NodeList* _Val)
	{
		return _Val;
	}

	internal static unsafe std.TreeNode** ReturnNodePointer(std.TreeNode** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the node pointer held in source into the slot _Ptr.
	/// </summary>
	internal static unsafe void CopyNodeLink(std.NodeAllocator* allocator, std.TreeNode** _Ptr, std.TreeNode** source)
	{
		*(IntPtr*)_Ptr = *(IntPtr*)source;
	}

	internal static unsafe void DestroyValueNode(std.NodeAllocator* allocator, std.ValueNode* _Ptr)
	{
	}

	internal static unsafe CORRELATION_ENTRY* ReadIteratorTarget(std.Record8Slot121* iterator)
	{
		return (CORRELATION_ENTRY*)(*(long*)iterator);
	}

	internal static unsafe std.ValueIterator* StoreValueRef(std.Record24Slot095* block, std.ValueIterator* result, std.PointerTarget* _Ptr)
	{
		*(IntPtr*)result = (IntPtr)(void*)_Ptr;
		return result;
	}

	internal static unsafe std.NodeList* AsNodeListAlt(std.NodeContainer* container)
	{
		return (std.NodeList*)container;
	}

	internal static unsafe void MoveEntriesTo(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest)
	{
		// Moves [_First, _Last) into uninitialized storage at _Dest, using the vector
		// reinterpreted as its allocator.
		UninitializedMoveEntries(_First, _Last, _Dest, (std.EntryAllocator*)vector);
	}

	internal static unsafe CORRELATION_ENTRY* MoveEntriesReturn(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest)
	{
		return UninitializedMoveEntries(_First, _Last, _Dest, (std.EntryAllocator*)vector);
	}

	internal static unsafe ulong GetMaxEntryCount(std.EntryVector* vector)
	{
		// 768614336404564650 is the largest count whose size at 24 bytes per entry fits in 64
		// bits. This matches the limit used in AllocateEntries.
		return 768614336404564650uL;
	}

	internal static unsafe CORRELATION_ENTRY* AllocateEntries(std.EntryAllocator* allocator, ulong _Count)
	{
		// Same scheme as AllocateNodes, but with 24-byte entries. For example, 170 entries (4080
		// bytes) go through @new, and 171 entries (4104 bytes) go through AllocateAligned.
		ulong byteCount = _Count * 24;
		void* result = ((768614336404564650 >= _Count) ? ((byteCount >= 4096) ? AllocateAligned(byteCount) : ((byteCount == 0) ? null : @new(byteCount))) : AllocateAligned(ulong.MaxValue));
		return (CORRELATION_ENTRY*)result;
	}

	internal static unsafe std.EntryAllocator* ReturnAllocator(std.EntryAllocator* _Al)
	{
		return _Al;
	}

	internal static unsafe ulong GetMaxAllocCount(std.EntryAllocator* allocator)
	{
		return 768614336404564650uL;
	}

	internal static unsafe std.NodeList* AsNodeListFromTree(std.NodeTreeBase* tree)
	{
		return (std.NodeList*)tree;
	}

	internal static unsafe void MoveEntriesWithTag(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest, std.AllocatorTag tag)
	{
		UninitializedMoveEntries(_First, _Last, _Dest, (std.EntryAllocator*)vector);
	}

	internal static unsafe void NoOpIteratorRange(std.Record8Slot121* _First, std.Record8Slot121* _Last)
	{
	}

	internal static unsafe void AssignIterator(std.Record8Slot121* _It, CORRELATION_ENTRY** _UIt)
	{
		*(IntPtr*)_It = *(IntPtr*)_UIt;
	}

	internal static unsafe void NoOpPointerRange(CORRELATION_ENTRY** _First, CORRELATION_ENTRY** _Last)
	{
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryPointerAlt(CORRELATION_ENTRY* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void NoOpStatsRange(CORR_STATS_VAR** _First, CORR_STATS_VAR** _Last)
	{
	}

	internal static unsafe void MoveAllocators(std.EntryAllocator* left, std.EntryAllocator* right, std.CopyTag tag)
	{
	}

	internal static unsafe void MoveStatsAllocators(std.StatsAllocator* left, std.StatsAllocator* right, std.CopyTag tag)
	{
	}

	internal static unsafe void ConstructEntries(CORRELATION_ENTRY* first, CORRELATION_ENTRY* last, std.EntryAllocator* allocator, std.AllocatorTag tag)
	{
	}

	internal static unsafe void NoOpNodeAlloc(std.NodeAllocator* allocator, std.TreeNode** _Ptr)
	{
	}

	internal static unsafe void MoveNodeAllocators(std.NodeAllocator* left, std.NodeAllocator* right, std.CopyTag tag)
	{
	}

	internal static unsafe std.TreeNode** ReturnNodeArg(std.TreeNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe long CountEntries(CORRELATION_ENTRY** _First, CORRELATION_ENTRY** _Last)
	{
		// Divides the byte distance by the 24-byte entry size. For example, pointers 72 bytes
		// apart give 3. Both pointers must lie in the same array.
		return (*(long*)_Last - *(long*)_First) / 24;
	}

	internal static unsafe void AssignKeyIterator(std.Record8Slot099* key, CORRELATION_ENTRY* _It)
	{
		*(IntPtr*)key = (IntPtr)(void*)_It;
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryArgAlt(CORRELATION_ENTRY* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.NodeAllocator* ReturnAllocatorRef(std.NodeAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe std.NodeHandle* AssignTreeFromKey(std.TreeBase* tree, std.NodeHandle* result, int* _Keyval)
	{
		*(long*)result = (long)FindLowerBound(tree, _Keyval);
		return result;
	}

	internal static unsafe int* ValuePointerFrom(std.TreeBase* tree, std.ValueNode* _Val)
	{
		// The value node starts with its int key, so the same address is returned typed as int*.
		return (int*)_Val;
	}

	internal static unsafe void MoveIterators(std.Record8Slot121* first, std.Record8Slot121* second, std.CopyTag tag)
	{
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryAlt(CORRELATION_ENTRY* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void MoveEntryPointers(CORRELATION_ENTRY** first, CORRELATION_ENTRY** second, std.CopyTag tag)
	{
	}

	internal static unsafe CORRELATION_ENTRY* MoveEntriesInto(std.EntryVector* vector, CORRELATION_ENTRY* _First, CORRELATION_ENTRY* _Last, CORRELATION_ENTRY* _Dest)
	{
		// Unlike the other helpers here, this calls UninitializedCopyEntries, so the source
		// entries are copied rather than moved.
		return UninitializedCopyEntries(_First, _Last, _Dest, (std.EntryAllocator*)vector);
	}

	internal static unsafe std.RoPointer* SetRoPointer(std.RoPointer* pointer, int* value)
	{
		*(IntPtr*)pointer = (IntPtr)value;
		return pointer;
	}

	internal static unsafe void MoveStatsPointers(CORR_STATS_VAR** first, CORR_STATS_VAR** second, std.CopyTag tag)
	{
	}

	internal static unsafe CORR_STATS_VAR* MoveStatsRange(std.StatsVector* vector, CORR_STATS_VAR* _First, CORR_STATS_VAR* _Last, CORR_STATS_VAR* _Dest)
	{
		return UninitializedMoveStats(_First, _Last, _Dest, (std.StatsAllocator*)vector);
	}

	internal static unsafe std.TreeNode* InsertNodeFromValue(std.TreeBase* tree, std.ValueNode* _Val, std.TreeBase._Copy_tag copyTag, std.CopyTag tag)
	{
		return CopyNode((std.NodeContainer*)tree, _Val);
	}

	internal static unsafe long CountRandomAccess(CORRELATION_ENTRY** _First, CORRELATION_ENTRY** _Last, std.random_access_iterator_tag tag)
	{
		return (*(long*)_Last - *(long*)_First) / 24;
	}

	internal static unsafe CORRELATION_ENTRY* AdvanceEntry(CORRELATION_ENTRY* _Src, long offset)
	{
		return _Src;
	}

	internal static unsafe void AssignEntryPointer(CORRELATION_ENTRY** _It, CORRELATION_ENTRY* _UIt)
	{
		*(IntPtr*)_It = (IntPtr)(void*)_UIt;
	}

	internal static unsafe int* ValueAsInt(std.ValueNode* _Val)
	{
		return (int*)_Val;
	}

	internal static unsafe void NoOpNodeGuard(std.Record24Slot002* guard)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntLessThan(std.TreeBase* tree, int* _Left, int* _Right)
	{
		// Strict less-than on the pointed-to ints, so two equal keys compare false in both
		// directions.
		return *_Left < *_Right;
	}

	/// <summary>
	/// Steps in whole entries. For example, _Off 2 advances 48 bytes, and a negative _Off moves
	/// backward.
	/// </summary>
	internal static unsafe void OffsetEntryPointer(CORRELATION_ENTRY** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24;
	}

	internal static unsafe std.RoPointer* SetRoPointerAlt(std.RoPointer* pointer, int* _This_arg)
	{
		*(IntPtr*)pointer = (IntPtr)_This_arg;
		return pointer;
	}

	internal static unsafe std.RoPointer* ReturnRoPointer(std.RoPointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeHandle* ReturnNodeHandle(std.NodeHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeHandle* ReturnNodeHandleAlt(std.NodeHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Steps in 72-byte CORR_STATS_VAR units. For example, _Off 3 advances 216 bytes.
	/// </summary>
	internal static unsafe void OffsetStatsPointer(CORR_STATS_VAR** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 72;
	}

	internal static unsafe std.NodeIterator* ReleaseNodeIterator(std.NodeIterator* iterator)
	{
		ReleaseIteratorNode((std.NodeIteratorBase*)iterator);
		return iterator;
	}

	internal static unsafe std.NodeIterator* ClearNodeHead(std.NodeIterator* iterator)
	{
		*(IntPtr*)iterator = new IntPtr(0);
		return iterator;
	}

	internal static unsafe void AttachNodeAlt(std.NodeContainer* container, std.TreeNode* _Pnode)
	{
		DeallocateNode((std.NodeAllocator*)container, _Pnode);
	}

	internal static unsafe void DeallocateNewNode(std.TreeBase* tree, std.TreeNode* _Newnode)
	{
		// Frees _Newnode with the 40-byte delete in DeallocateNode, treating the tree as its node
		// allocator.
		DeallocateNode((std.NodeAllocator*)tree, _Newnode);
	}

	internal static unsafe std.NodeIteratorBase* ResetNodeIterator(std.NodeIteratorBase* iterator)
	{
		*(IntPtr*)iterator = new IntPtr(0);
		return iterator;
	}

	internal static unsafe void OffsetEntryPointerTagged(CORRELATION_ENTRY** _Where, long _Off, std.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 24;
	}

	internal static unsafe std.RoPointer* SetRoPointerExact(std.RoPointer* pointer, std._Exact_args_t exactArgs, int* _This_arg)
	{
		*(IntPtr*)pointer = (IntPtr)_This_arg;
		return pointer;
	}

	internal static unsafe std.ValueNode* ReturnValueNodeAlt(std.ValueNode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void OffsetStatsPointerTagged(CORR_STATS_VAR** _Where, long _Off, std.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 72;
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryAlt2(CORRELATION_ENTRY* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeHandle* ReleaseNodeHandle(std.NodeHandle* handle)
	{
		ReleaseIteratorNode((std.NodeIteratorBase*)handle);
		return handle;
	}

	internal static unsafe ulong GetMaxNodeCount(std.TreeBase* tree)
	{
		// Same 40-byte-per-node limit as in AllocateNodes.
		return 461168601842738790uL;
	}

	internal static unsafe ulong GetMaxNodeCountAlt(std.NodeAllocator* allocator)
	{
		return 461168601842738790uL;
	}

	internal static unsafe std.RrPointer* SetRrPointer(std.RrPointer* pointer, int* _Arg)
	{
		*(IntPtr*)pointer = (IntPtr)_Arg;
		return pointer;
	}

	internal static unsafe std.TreeNode* ReturnNodeArg2(std.TreeBase* tree, std.TreeNode* _Node, std.ValueNode* value)
	{
		return _Node;
	}

	internal static unsafe CORRELATION_ENTRY* ReturnEntryArg3(CORRELATION_ENTRY* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.RoPointer* ReturnRoPointerAlt(std.RoPointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* DereferenceRoPointer(std.RoPointer* _Tuple)
	{
		// Returns the int pointer stored in the first word of the tuple.
		return (int*)(void*)(*(IntPtr*)_Tuple);
	}

	/// <summary>
	/// Returns 1 when (xp, yp) lies on the segment within eps, and 0 otherwise. On success, if tval
	/// is non-null, it writes the position t along the segment, where 0 is (x1, y1) and 1 is (x2,
	/// y2).
	/// </summary>
	internal static unsafe int PointOnSegment(double xp, double yp, double x1, double y1, double x2, double y2, double* tval, double myeps)
	{
		double minX;
		double maxX;
		if (x1 < x2)
		{
			minX = x1;
			maxX = x2;
		}
		else
		{
			minX = x2;
			maxX = x1;
		}
		double minY;
		double maxY;
		if (y1 < y2)
		{
			minY = y1;
			maxY = y2;
		}
		else
		{
			minY = y2;
			maxY = y1;
		}
		double eps;
		// When myeps is 0, the tolerance is 1e-7 times the largest absolute endpoint coordinate.
		// For example, endpoints (0,0) and (500,20) give 5e-5. If every coordinate is 0, eps stays
		// 0, and the strict "< eps" tests below can then never pass.
		if (myeps != 0.0)
		{
			eps = myeps;
		}
		else
		{
			eps = System.Math.Abs(x1) * 1E-07;
			double candidate = System.Math.Abs(x2) * 1E-07;
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = System.Math.Abs(y1) * 1E-07;
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = System.Math.Abs(y2) * 1E-07;
			if (candidate > eps)
			{
				eps = candidate;
			}
		}
		// Rejects points outside the segment's bounding box widened by eps on every side, before
		// doing any division.
		if (xp < minX - eps)
		{
			return 0;
		}
		if (yp < minY - eps)
		{
			return 0;
		}
		if (xp > eps + maxX)
		{
			return 0;
		}
		if (yp > eps + maxY)
		{
			return 0;
		}
		double t;
		// t is taken from x when the horizontal extent exceeds eps, and from y otherwise, which
		// avoids dividing by a near-zero width. For example, on the vertical segment (2,0)-(2,10),
		// the point (2,4) gives t = 0.4.
		if (maxX - minX > eps)
		{
			t = (xp - x1) / (x2 - x1);
		}
		else
		{
			// If both extents are within eps, the segment is treated as a point, and the test
			// compares against its minimum corner.
			if (!(maxY - minY > eps))
			{
				if (System.Math.Abs(xp - minX) < eps && System.Math.Abs(yp - minY) < eps)
				{
					return 1;
				}
				return 0;
			}
			t = (yp - y1) / (y2 - y1);
		}
		double s = 1.0 - t;
		// Rebuilds the point at t and requires both coordinates to match within eps, which rejects
		// points inside the box but off the line. For example, on (0,0)-(10,10), the point (5,6)
		// gives t = 0.5 and a rebuilt point of (5,5), so the result is 0.
		if (System.Math.Abs(s * x1 + t * x2 - xp) < eps && System.Math.Abs(s * y1 + t * y2 - yp) < eps)
		{
			// tval is left untouched when the result is 0 and in the degenerate single-point case.
			if (tval != null)
			{
				*tval = t;
			}
			return 1;
		}
		return 0;
	}

	internal static double TriangleArea(double x1, double y1, double x2, double y2, double x3, double y3)
	{
		// Half the cross product of two edges, with the sign removed below so that vertex order
		// does not matter. For example, (0,0), (4,0), (0,3) gives 12 × 0.5 = 6.
		double area = (x2 * y3 - y2 * x3 + y1 * x3 - x1 * y3 + x1 * y2 - y1 * x2) * 0.5;
		double result;
		if (area >= 0.0)
		{
			result = area;
		}
		else
		{
			double negated = -area;
			result = negated;
		}
		return result;
	}

	internal static unsafe double ComputeEpsilon(double* x1, double* y1, double* x2, double* y2)
	{
		// The result is at least 1e-9, raised to 1e-9 times the largest absolute coordinate. For
		// example, a coordinate of 5000 gives 5e-6.
		double eps = 1E-09;
		double candidate = *x1 * 1E-09;
		if (candidate < 0.0)
		{
			double negated = -candidate;
			candidate = negated;
		}
		if (candidate > 1E-09)
		{
			eps = candidate;
		}
		candidate = *x2 * 1E-09;
		if (candidate < 0.0)
		{
			double negated = -candidate;
			candidate = negated;
		}
		if (candidate > eps)
		{
			eps = candidate;
		}
		candidate = *y1 * 1E-09;
		if (candidate < 0.0)
		{
			double negated = -candidate;
			candidate = negated;
		}
		if (candidate > eps)
		{
			eps = candidate;
		}
		candidate = *y2 * 1E-09;
		if (candidate < 0.0)
		{
			double negated = -candidate;
			candidate = negated;
		}
		if (candidate > eps)
		{
			eps = candidate;
		}
		return eps;
	}

	internal static unsafe int PointsEqual2D(double* x1, double* y1, double* x2, double* y2, double eps)
	{
		// A negative eps asks for the derived tolerance, computed the same way as in
		// ComputeEpsilon. An eps of exactly 0 is kept, and because the tests below are strict,
		// even identical points then return 0.
		if (eps < 0.0)
		{
			eps = 1E-09;
			double candidate = *x1 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > 1E-09)
			{
				eps = candidate;
			}
			candidate = *x2 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *y1 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *y2 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
		}
		double deltaX = *x1 - *x2;
		double absDeltaX;
		if (deltaX < 0.0)
		{
			double negatedX = -deltaX;
			absDeltaX = negatedX;
		}
		else
		{
			absDeltaX = deltaX;
		}
		// Each axis difference is tested on its own, which gives a square test rather than a
		// distance test. For example, with eps 0.01, (0,0) and (0.009,0.009) match even though
		// they are about 0.0127 apart.
		if (absDeltaX < eps)
		{
			double deltaY = *y1 - *y2;
			double absDeltaY;
			if (deltaY < 0.0)
			{
				double negatedY = -deltaY;
				absDeltaY = negatedY;
			}
			else
			{
				absDeltaY = deltaY;
			}
			if (absDeltaY < eps)
			{
				return 1;
			}
		}
		return 0;
	}

	internal static unsafe int PointsEqual3D(double* x1, double* y1, double* z1, double* x2, double* y2, double* z2, double eps)
	{
		// Same derived tolerance as PointsEqual2D, but it also includes both z values.
		if (eps < 0.0)
		{
			eps = 1E-09;
			double candidate = *x1 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > 1E-09)
			{
				eps = candidate;
			}
			candidate = *x2 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *y1 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *y2 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *z1 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
			candidate = *z2 * 1E-09;
			if (candidate < 0.0)
			{
				double negated = -candidate;
				candidate = negated;
			}
			if (candidate > eps)
			{
				eps = candidate;
			}
		}
		double delta = *x1 - *x2;
		double absDeltaX;
		if (delta < 0.0)
		{
			double negatedDelta = -delta;
			absDeltaX = negatedDelta;
		}
		else
		{
			absDeltaX = delta;
		}
		// Compares x, then y, then z, and stops at the first axis whose difference is not below
		// eps.
		if (absDeltaX < eps)
		{
			delta = *y1 - *y2;
			double absDeltaY;
			if (delta < 0.0)
			{
				double negatedDelta = -delta;
				absDeltaY = negatedDelta;
			}
			else
			{
				absDeltaY = delta;
			}
			if (absDeltaY < eps)
			{
				delta = *z1 - *z2;
				double absDeltaZ;
				if (delta < 0.0)
				{
					double negatedZ = -delta;
					absDeltaZ = negatedZ;
				}
				else
				{
					absDeltaZ = delta;
				}
				if (absDeltaZ < eps)
				{
					return 1;
				}
			}
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointInTriangle(double x1, double y1, double x2, double y2, double x3, double y3, double xc, double yc, int edgeflag)
	{
		// edgeflag 0 counts only strictly interior points. If edgeflag is nonzero and the point
		// lies on an edge, the result is true when edgeflag is 1 and false for any other nonzero
		// value.
		bool result = false;
		// The vertex order is made counterclockwise by swapping vertices 2 and 3, so that the
		// three edge cross products below are positive for interior points.
		if (!IsCounterClockwise(x1, y1, x2, y2, x3, y3))
		{
			double swap = x2;
			x2 = x3;
			x3 = swap;
			swap = y2;
			y2 = y3;
			y3 = swap;
		}
		// Each term is the cross product of an edge with the vector from that edge's start to the
		// point, and all three positive means the point is strictly left of every edge. For
		// example, with (0,0), (4,0), (0,4) and the point (1,1), the terms are 8, 4 and 4.
		if ((x3 - x2) * (yc - y2) - (xc - x2) * (y3 - y2) > 0.0 && (x2 - x1) * (yc - y1) - (y2 - y1) * (xc - x1) > 0.0 && (x1 - x3) * (yc - y3) - (y1 - y3) * (xc - x3) > 0.0)
		{
			result = true;
		}
		else if (edgeflag != 0)
		{
			// An eps of 0 makes PointOnSegment derive its tolerance from the edge's coordinates.
			// The edges are tried in order, and the first match decides the result.
			if (PointOnSegment(xc, yc, x1, y1, x2, y2, null, 0.0) != 0)
			{
				result = edgeflag == 1;
				return result;
			}
			if (PointOnSegment(xc, yc, x2, y2, x3, y3, null, 0.0) != 0)
			{
				result = edgeflag == 1;
				return result;
			}
			if (PointOnSegment(xc, yc, x3, y3, x1, y1, null, 0.0) != 0)
			{
				result = edgeflag == 1;
				return result;
			}
		}
		return result;
	}

	/// <summary>
	/// Each line is given as a point plus a direction. The function solves (x1,y1) + t·u = (x2,y2)
	/// + s·v, writes the intersection point and t, and returns 1. It returns 0 without writing
	/// anything when the directions are near-parallel. The output pointers must be non-null.
	/// </summary>
	internal static unsafe int IntersectLines(double x1, double y1, double ux, double uy, double x2, double y2, double vx, double vy, double* x, double* y, double* tt, double myeps)
	{
		double cross = ux * vy - uy * vx;
		if (IsCrossProductNearZero(ux, uy, vx, vy, cross, 1E-09))
		{
			return 0;
		}
		// t is the cross product of the offset between the start points with v, divided by the
		// cross product of u and v. For example, the lines (0,0) + t(1,0) and (2,-1) + s(0,1) give
		// cross = 1 and t = 2, which places the intersection at (2,0).
		double t = ((x2 - x1) * vy - (y2 - y1) * vx) / cross;
		*x = t * ux + x1;
		*y = t * uy + y1;
		*tt = t;
		return 1;
	}
}
