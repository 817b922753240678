/*
 * Pointer-level accessors and helpers for containers laid out in native memory and reached only
 * through raw pointers. Most methods return the incoming pointer cast to another type, so a
 * container, its allocator view, its value view and its proxy slot all start at the same address.
 * A second group reads the first 8-byte word as a node or array pointer and steps from there by
 * fixed offsets. The Allocate overloads turn an element count into a byte size with an overflow
 * guard, then pick AllocateAligned, @new or null by size. Iterator helpers write and compare only
 * that first word, and every Clear overload hands off to EraseRange.
 */
using System.Runtime.InteropServices;

internal unsafe static partial class Module1
{
	/// <summary>
	/// Returns self cast to the allocator type, so the allocator view starts at offset 0.
	/// GetPairAllocator returns the same address, and GetProxy returns it as a pointer slot.
	/// </summary>
	internal unsafe static std.ViewBfm* GetAllocator(std.BufferAzm* self)
	{
		return (std.ViewBfm*)self;
	}

	internal unsafe static std.ViewBfm* GetPairAllocator(std.BufferAzm* self)
	{
		return (std.ViewBfm*)self;
	}

	/// <summary>
	/// Writing through this slot overwrites the first 8 bytes of the BufferAzm, which are the same
	/// bytes the allocator casts above point at.
	/// </summary>
	internal unsafe static std._Container_proxy** GetProxy(std.BufferAzm* self)
	{
		return (std._Container_proxy**)self;
	}

	/// <summary>
	/// The constant is ulong.MaxValue / 8 rounded down, so this count times 8 bytes still fits in a
	/// ulong.
	/// </summary>
	internal unsafe static ulong MaxSize(std.BufferAwx* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBda* GetAllocator(std.BufferBcz* self)
	{
		return (std.ViewBda*)self;
	}

	internal unsafe static std.ViewBda* GetPairAllocator(std.BufferBcz* self)
	{
		return (std.ViewBda*)self;
	}

	internal unsafe static std.ViewBdc* GetAllocator(std.BufferBdb* self)
	{
		return (std.ViewBdc*)self;
	}

	internal unsafe static std.ViewBdc* GetPairAllocator(std.BufferBdb* self)
	{
		return (std.ViewBdc*)self;
	}

	internal unsafe static std.ViewBfn* GetAllocator(std.BufferBdd* self)
	{
		return (std.ViewBfn*)self;
	}

	/// <summary>
	/// Casts the same address to ListBde and adds no offset; the list value shares its start with
	/// the ViewBfn.
	/// </summary>
	internal unsafe static std.ListBde* GetValue(std.ViewBfn* self)
	{
		return (std.ListBde*)self;
	}

	/// <summary>
	/// Compares only the first 8-byte word, which holds the node address written by ZeroAtq. Two
	/// iterators on the same node test equal whatever list was passed when each was set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqual(std.IteratorAtq* self, std.IteratorAtq* _Right)
	{
		return ((long*)self)[0] != ((long*)_Right)[0];
	}

	/// <summary>
	/// Stores the node address in the first word and returns self so the call can be chained.
	/// _Plist is not stored anywhere, so the iterator holds nothing but the node.
	/// </summary>
	internal unsafe static std.IteratorAtq* ZeroAtq(std.IteratorAtq* self, std.NodeAzt* _Pnode, std.ListBde* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Returns the list's first word as the head pointer. That word must already hold a node
	/// address, because GetRoot and GetRightmost below step through it.
	/// </summary>
	internal unsafe static std.NodeAzt** GetHead(std.ListBde* self)
	{
		return (std.NodeAzt**)((long*)self)[0];
	}

	internal unsafe static std.ListBfo* GetAllocator(std.ListAzr* self)
	{
		return (std.ListBfo*)self;
	}

	/// <summary>
	/// Stores the node that BuyHead returns in the first word. Any earlier value there is replaced,
	/// so this must run before accessors that read the head through that word.
	/// </summary>
	internal unsafe static void InitHead(std.ListAzr* self)
	{
		((long*)self)[0] = (long)BuyHead(self);
	}

	internal unsafe static std.ViewBfp* GetAllocator(std.ViewBdf* self)
	{
		return (std.ViewBfp*)self;
	}

	internal unsafe static std.ListBdg* GetValue(std.ViewBfp* self)
	{
		return (std.ListBdg*)self;
	}

	/// <summary>
	/// Same one-word comparison as the IteratorAtq overload, applied to LinkNode iterators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqual(std.IteratorAtu* self, std.IteratorAtu* _Right)
	{
		return ((long*)self)[0] != ((long*)_Right)[0];
	}

	/// <summary>
	/// Same as ZeroAtq but for LinkNode iterators: only the node address is written, and _Plist is
	/// not kept.
	/// </summary>
	internal unsafe static std.IteratorAtu* ZeroAtu(std.IteratorAtu* self, std.LinkNode* _Pnode, std.ListBdg* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Reads the first word as the LinkNode head address, which is the same word InitHead fills for
	/// its list types.
	/// </summary>
	internal unsafe static std.LinkNode** GetHead(std.ListBdg* self)
	{
		return (std.LinkNode**)((long*)self)[0];
	}

	internal unsafe static std.ListBfq* GetAllocator(std.ListAzv* self)
	{
		return (std.ListBfq*)self;
	}

	/// <summary>
	/// Same head setup as the ListAzr overload: BuyHead's result goes into the first word.
	/// </summary>
	internal unsafe static void InitHead(std.ListAzv* self)
	{
		((long*)self)[0] = (long)BuyHead(self);
	}

	internal unsafe static std.ViewAzz* GetValue(std.BufferBdh* self)
	{
		return (std.ViewAzz*)self;
	}

	internal unsafe static std.ViewAzy* GetValue(std.Record24Slot089* self)
	{
		return (std.ViewAzy*)self;
	}

	internal unsafe static std.ViewBdj* GetAllocator(std.ViewBfr* self)
	{
		return (std.ViewBdj*)self;
	}

	internal unsafe static std.ViewBdj* GetPairAllocator(std.ViewBfr* self)
	{
		return (std.ViewBdj*)self;
	}

	/// <summary>
	/// The allocator is this list's own address; the ListBes overload further down returns the same
	/// ListBet type.
	/// </summary>
	internal unsafe static std.ListBet* GetAllocator(std.ListBab* self)
	{
		return (std.ListBet*)self;
	}

	internal unsafe static void InitHead(std.ListBab* self)
	{
		((long*)self)[0] = (long)BuyHead(self);
	}

	internal unsafe static std.ViewBae* GetValue(std.BufferBdk* self)
	{
		return (std.ViewBae*)self;
	}

	internal unsafe static std.ViewBdo* GetAllocator(std.BufferBdm* self)
	{
		return (std.ViewBdo*)self;
	}

	internal unsafe static std.ViewBdo* GetPairAllocator(std.BufferBdm* self)
	{
		return (std.ViewBdo*)self;
	}

	internal unsafe static std.ListBah* GetValue(std.BufferBdm* self)
	{
		return (std.ListBah*)self;
	}

	/// <summary>
	/// Forwards to MoveJointNodeRange with self cast to the ListBah allocator. The tag only selects
	/// this overload and is not passed on.
	/// </summary>
	internal unsafe static void MoveRange(std.BufferAvj* self, JOINTNODE* _First, JOINTNODE* _Last, JOINTNODE* _Dest, std.AllocatorTag tag)
	{
		MoveJointNodeRange(_First, _Last, _Dest, (std.ListBah*)self);
	}

	internal unsafe static std.ViewBdq* GetAllocator(std.ViewBfs* self)
	{
		return (std.ViewBdq*)self;
	}

	/// <summary>
	/// The IteratorAtw pointer array begins at offset 0 of the record. GetAllocator,
	/// GetPairAllocator and GetValue on this record return that same address under other types.
	/// </summary>
	internal unsafe static std.IteratorAtw** GetPointers(std.Record24Slot085* self)
	{
		return (std.IteratorAtw**)self;
	}

	internal unsafe static std.ViewBft* GetAllocator(std.Record24Slot085* self)
	{
		return (std.ViewBft*)self;
	}

	internal unsafe static std.ListBds* GetValue(std.ViewBfu* self)
	{
		return (std.ListBds*)self;
	}

	/// <summary>
	/// Equality of the stored node address; this is the positive form of the NotEqual tests above.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(std.IteratorAtw* self, std.IteratorAtw* _Right)
	{
		return ((long*)self)[0] == ((long*)_Right)[0];
	}

	/// <summary>
	/// Stores only the node address and returns self; the list argument is not kept.
	/// </summary>
	internal unsafe static std.IteratorAue* Construct(std.IteratorAue* self, std.NodeBdr* _Pnode, std.ListBds* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ViewBfv* GetAllocator(std.ListBai* self)
	{
		return (std.ViewBfv*)self;
	}

	/// <summary>
	/// Hands the node to delete with a fixed size of 24 bytes. self is not read.
	/// </summary>
	internal unsafe static void FreeNode(std.BufferAyi* self, std.NodeBdr* _Pnode)
	{
		delete((void*)_Pnode, 24uL);
	}

	internal unsafe static std.ViewBdu* GetValue(std.ViewBfw* self)
	{
		return (std.ViewBdu*)self;
	}

	internal unsafe static std.BufferAxn* GetAllocator(std.ViewBfw* self)
	{
		return (std.BufferAxn*)self;
	}

	/// <summary>
	/// 768614336404564650 is ulong.MaxValue / 24 rounded down, so this count times 24 bytes stays
	/// within a ulong.
	/// </summary>
	internal unsafe static ulong MaxSize(std.BufferAxn* self)
	{
		return 768614336404564650uL;
	}

	/// <summary>
	/// The BufferAxm pointer array sits at offset 0 of the record, the same address GetAllocator
	/// and GetValue return.
	/// </summary>
	internal unsafe static std.BufferAxm** GetPointers(std.Record24Slot096* self)
	{
		return (std.BufferAxm**)self;
	}

	internal unsafe static std.BufferAxn* GetAllocator(std.Record24Slot096* self)
	{
		return (std.BufferAxn*)self;
	}

	internal unsafe static std.ViewBdv* GetValue(std.ViewBfy* self)
	{
		return (std.ViewBdv*)self;
	}

	internal unsafe static std.BufferAxo* GetAllocator(std.ViewBfy* self)
	{
		return (std.BufferAxo*)self;
	}

	/// <summary>
	/// Same bound as the BufferAwx overload, ulong.MaxValue / 8 rounded down.
	/// </summary>
	internal unsafe static ulong MaxSize(std.BufferAxo* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.NodeApv** GetPointers(std.Record24Slot091* self)
	{
		return (std.NodeApv**)self;
	}

	internal unsafe static std.BufferAxo* GetAllocator(std.Record24Slot091* self)
	{
		return (std.BufferAxo*)self;
	}

	internal unsafe static std.ListBap* GetValue(std.ViewBdw* self)
	{
		return (std.ListBap*)self;
	}

	internal unsafe static std.ListBas* GetValue(std.BufferBdx* self)
	{
		return (std.ListBas*)self;
	}

	internal unsafe static std.ListBat* GetAllocator(std.BufferBdx* self)
	{
		return (std.ListBat*)self;
	}

	internal unsafe static std.ListBeb* GetAllocator(std.ViewBea* self)
	{
		return (std.ListBeb*)self;
	}

	internal unsafe static std.ListBeb* GetPairAllocator(std.ViewBea* self)
	{
		return (std.ListBeb*)self;
	}

	internal unsafe static std.ListBav* GetValue(std.ViewBea* self)
	{
		return (std.ListBav*)self;
	}

	/// <summary>
	/// Carries a move tag but forwards to UninitializedMoveAub, with self cast to ViewAzz as the
	/// allocator argument.
	/// </summary>
	internal unsafe static void MoveRange(std.BufferAvy* self, std.NodeAub* _First, std.NodeAub* _Last, std.NodeAub* _Dest, std.AllocatorTag tag)
	{
		UninitializedMoveAub(_First, _Last, _Dest, (std.ViewAzz*)self);
	}

	/// <summary>
	/// Edge pointers go to UninitializedCopyEdgePointers; this MoveRange and a copy take the same
	/// path here.
	/// </summary>
	internal unsafe static void MoveRange(std.ViewAux* self, TEdge** _First, TEdge** _Last, TEdge** _Dest, std.AllocatorTag tag)
	{
		UninitializedCopyEdgePointers(_First, _Last, _Dest, (std.ListBav*)self);
	}

	/// <summary>
	/// Same forwarding pattern for dcelT pointers, with self cast to ListBat.
	/// </summary>
	internal unsafe static void MoveRange(std.ViewAuy* self, dcelT** _First, dcelT** _Last, dcelT** _Dest, std.AllocatorTag tag)
	{
		UninitializedCopyDcelPointers(_First, _Last, _Dest, (std.ListBat*)self);
	}

	internal unsafe static std.ListBed* GetAllocator(std.ViewBec* self)
	{
		return (std.ListBed*)self;
	}

	internal unsafe static std.ListBed* GetPairAllocator(std.ViewBec* self)
	{
		return (std.ListBed*)self;
	}

	/// <summary>
	/// Copies the point range with UninitializedCopyPoints, with self cast to BufferBax as its
	/// allocator; the tag is not passed on.
	/// </summary>
	internal unsafe static void CopyRange(std.BufferAur* self, TPoint* _First, TPoint* _Last, TPoint* _Dest, std.CopyTag tag)
	{
		UninitializedCopyPoints(_First, _Last, _Dest, (std.BufferBax*)self);
	}

	/// <summary>
	/// Stores BuyHead's result in the first word, as the list InitHead overloads do.
	/// </summary>
	internal unsafe static void InitHead(std.ViewBaz* self)
	{
		((long*)self)[0] = (long)BuyHead(self);
	}

	internal unsafe static std.ListBbb* GetValue(std.ViewBee* self)
	{
		return (std.ListBbb*)self;
	}

	/// <summary>
	/// Copies the first word of _Pdeque into self only when _Pdeque is not null. With null, the
	/// iterator keeps whatever word it held before.
	/// </summary>
	internal unsafe static void Attach(std.IteratorAuv* self, std.ListBbb* _Pdeque)
	{
		if (_Pdeque != null)
		{
			((long*)self)[0] = ((long*)_Pdeque)[0];
		}
	}

	internal unsafe static std.ListBav* GetValue(std.ListBba* self)
	{
		return (std.ListBav*)self;
	}

	/// <summary>
	/// The proxy slot is the first 8 bytes of the ListBba, the same address GetValue returns as
	/// ListBav.
	/// </summary>
	internal unsafe static std._Container_proxy** GetProxy(std.ListBba* self)
	{
		return (std._Container_proxy**)self;
	}

	internal unsafe static std.ListBei* GetValue(std.ViewBga* self)
	{
		return (std.ListBei*)self;
	}

	internal unsafe static std.NodeAuc** GetPointers(std.Record24Slot088* self)
	{
		return (std.NodeAuc**)self;
	}

	internal unsafe static std.ViewBgb* GetAllocator(std.Record24Slot088* self)
	{
		return (std.ViewBgb*)self;
	}

	/// <summary>
	/// Same ulong.MaxValue / 8 bound as the other 8-byte MaxSize overloads.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ViewAxt* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ListBek* GetValue(std.ViewBgc* self)
	{
		return (std.ListBek*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(std.ViewAtx* self, std.ViewAtx* _Right)
	{
		return ((long*)self)[0] == ((long*)_Right)[0];
	}

	/// <summary>
	/// Reads the node address from the first word and adds 16 bytes to reach the value. A node at
	/// address 4096 gives 4112. The node itself is not read, only its address is offset.
	/// </summary>
	internal unsafe static std.ValueAxu* GetNodeValue(std.ViewAtx* self)
	{
		return (std.ValueAxu*)(((long*)self)[0] + 16L);
	}

	/// <summary>
	/// Writes the node address into the first word and returns self; _Plist is not stored.
	/// </summary>
	internal unsafe static std.ViewAui* Construct(std.ViewAui* self, std.NodeBej* _Pnode, std.ListBek* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ListBek* GetValue(std.ListBbc* self)
	{
		return (std.ListBek*)self;
	}

	internal unsafe static std.ViewBgd* GetAllocator(std.ListBbc* self)
	{
		return (std.ViewBgd*)self;
	}

	/// <summary>
	/// Copies one word from self into result and returns result, so a caller can use the copy
	/// inline.
	/// </summary>
	internal unsafe static std.NodeAuc* CopyInto(std.BufferAxv* self, std.NodeAuc* result)
	{
		((long*)result)[0] = ((long*)self)[0];
		return result;
	}

	internal unsafe static std.ListBen* GetValue(std.ViewBge* self)
	{
		return (std.ListBen*)self;
	}

	internal unsafe static std.NodeAud** GetPointers(std.Record24Slot087* self)
	{
		return (std.NodeAud**)self;
	}

	internal unsafe static std.ViewBgf* GetAllocator(std.Record24Slot087* self)
	{
		return (std.ViewBgf*)self;
	}

	internal unsafe static ulong MaxSize(std.ViewAxw* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ListBep* GetValue(std.ViewBgg* self)
	{
		return (std.ListBep*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(std.ViewAty* self, std.ViewAty* _Right)
	{
		return ((long*)self)[0] == ((long*)_Right)[0];
	}

	/// <summary>
	/// Same 16-byte value offset as the ViewAtx overload: a node at 8192 yields 8208.
	/// </summary>
	internal unsafe static std.ValueAxx* GetNodeValue(std.ViewAty* self)
	{
		return (std.ValueAxx*)(((long*)self)[0] + 16L);
	}

	internal unsafe static std.ViewAuj* Construct(std.ViewAuj* self, std.NodeBeo* _Pnode, std.ListBep* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ViewBgh* GetAllocator(std.ListBbe* self)
	{
		return (std.ViewBgh*)self;
	}

	/// <summary>
	/// Same one-word copy as the BufferAxv overload, here producing a NodeAud.
	/// </summary>
	internal unsafe static std.NodeAud* CopyInto(std.BufferAxy* self, std.NodeAud* result)
	{
		((long*)result)[0] = ((long*)self)[0];
		return result;
	}

	/// <summary>
	/// The load-factor float is read at offset 0 of the comparer object. GetKeyEqual and GetHasher
	/// return that same address under other types.
	/// </summary>
	internal unsafe static float* GetMaxLoadFactor(std.ComparerBak* self)
	{
		return (float*)self;
	}

	internal unsafe static std.ComparerAtr* GetKeyEqual(std.ComparerBak* self)
	{
		return (std.ComparerAtr*)self;
	}

	/// <summary>
	/// Returns the hash that HashPairInt computes for _Keyval, with self cast to PairIntHasher.
	/// </summary>
	internal unsafe static ulong KeyNotLessPairInt(std.ComparerBak* self, PairInt* _Keyval)
	{
		return HashPairInt((PairIntHasher*)self, _Keyval);
	}

	/// <summary>
	/// self is not read. Equality comes from PairIntEquals on the two keys alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool KeyEqualPairInt(std.ComparerAtr* self, PairInt* _Left, PairInt* _Right)
	{
		return PairIntEquals(_Left, _Right);
	}

	internal unsafe static std.ListBet* GetAllocator(std.ListBes* self)
	{
		return (std.ListBet*)self;
	}

	/// <summary>
	/// Writes the node address into the first word and returns self; _Plist is not stored.
	/// </summary>
	internal unsafe static std.ViewBgi* ClearBgiPointer(std.ViewBgi* self, std.NodeBbg* _Pnode, std.ListBbh* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static void InitHead(std.ListBbi* self)
	{
		((long*)self)[0] = (long)BuyHead(self);
	}

	internal unsafe static std.ListBev* GetAllocator(std.ViewBeu* self)
	{
		return (std.ListBev*)self;
	}

	internal unsafe static polygonRegion** GetPointers(std.Record24Slot083* self)
	{
		return (polygonRegion**)self;
	}

	internal unsafe static std.ListBev* GetAllocator(std.Record24Slot083* self)
	{
		return (std.ListBev*)self;
	}

	/// <summary>
	/// Empty body: any offset is accepted and nothing is checked.
	/// </summary>
	internal unsafe static void VerifyOffset(std.Record8Slot119* self, long _Off)
	{
	}

	internal unsafe static std.ListBbm* GetValue(std.ViewBew* self)
	{
		return (std.ListBbm*)self;
	}

	/// <summary>
	/// Also an empty body; calls return at once.
	/// </summary>
	internal unsafe static void VerifyOffset(std.Record8Slot118* self, long _Off)
	{
	}

	internal unsafe static std.ListBbp* GetValue(std.ViewBey* self)
	{
		return (std.ListBbp*)self;
	}

	/// <summary>
	/// Empty body, as are InitAllocator and ReleaseAllocator below, so copying, setting up or
	/// releasing this allocator does nothing.
	/// </summary>
	internal unsafe static void CopyAllocator(std.ListBbq* self, std.ListBbq* _Right)
	{
	}

	internal unsafe static void InitAllocator(std.ListBbq* self)
	{
	}

	internal unsafe static void ReleaseAllocator(std.ListBbq* self)
	{
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static Node** AddressOf(Node** _Val)
	{
		return _Val;
	}

	internal unsafe static std.ListBbv* GetValue(std.ViewBfb* self)
	{
		return (std.ListBbv*)self;
	}

	/// <summary>
	/// Another set of empty allocator hooks: copy, init and release are no-ops for ListBbw.
	/// </summary>
	internal unsafe static void CopyAllocator(std.ListBbw* self, std.ListBbw* _Right)
	{
	}

	internal unsafe static void InitAllocator(std.ListBbw* self)
	{
	}

	internal unsafe static void ReleaseAllocator(std.ListBbw* self)
	{
	}

	/// <summary>
	/// Returns its argument unchanged, as the Node overload does.
	/// </summary>
	internal unsafe static Edge** AddressOf(Edge** _Val)
	{
		return _Val;
	}

	internal unsafe static std.ViewZr* GetAllocator(std.ViewZq* self)
	{
		return (std.ViewZr*)self;
	}

	internal unsafe static std.ViewZr* GetPairAllocator(std.ViewZq* self)
	{
		return (std.ViewZr*)self;
	}

	internal unsafe static std.ListBfd* GetAllocator(std.ViewBfc* self)
	{
		return (std.ListBfd*)self;
	}

	internal unsafe static std.ListBfd* GetPairAllocator(std.ViewBfc* self)
	{
		return (std.ListBfd*)self;
	}

	internal unsafe static std.ViewBcc* GetValue(std.ViewBfe* self)
	{
		return (std.ViewBcc*)self;
	}

	/// <summary>
	/// Empty body; no offset check is done.
	/// </summary>
	internal unsafe static void VerifyOffset(std.Record8Slot103* self, long _Off)
	{
	}

	internal unsafe static std._Container_proxy* Allocate(std.ViewBgl* self, ulong _Count)
	{
		ulong bytes = _Count * 16uL;
		// 1152921504606846975 is ulong.MaxValue / 16 rounded down. A larger count would wrap the
		// product to a small size, so bytes becomes ulong.MaxValue instead.
		if (1152921504606846975uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		// Requests of 4096 bytes or more use the aligned path. Smaller non-zero ones use @new.
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			// A zero-byte request yields null rather than a block.
			block = null;
		}
		return (std._Container_proxy*)block;
	}

	internal unsafe static std.ViewBfg* GetAllocator(std.ViewBff* self)
	{
		return (std.ViewBfg*)self;
	}

	internal unsafe static std.ViewBfg* GetPairAllocator(std.ViewBff* self)
	{
		return (std.ViewBfg*)self;
	}

	internal unsafe static std.ListBca* GetValue(std.ViewAyr* self)
	{
		return (std.ListBca*)self;
	}

	internal unsafe static std.PointAllocator* GetAllocator(std.ListBcq* self)
	{
		return (std.PointAllocator*)self;
	}

	/// <summary>
	/// Reads the head node address from the list's first word and returns the address of the head's
	/// third pointer slot, 16 bytes in. A head at 4096 gives 4112.
	/// </summary>
	internal unsafe static std.NodeAyy** GetRightmost(std.ListAyz* self)
	{
		return (std.NodeAyy**)((long*)self)[0] + 2;
	}

	/// <summary>
	/// Returns the head's second pointer slot, 8 bytes in. A head at 4096 gives 4104. Nothing past
	/// the list's first word is read.
	/// </summary>
	internal unsafe static std.NodeAyy** GetRoot(std.ListAyz* self)
	{
		return (std.NodeAyy**)((long*)self)[0] + 1;
	}

	internal unsafe static std.ViewBfk* GetAllocator(std.ViewBfj* self)
	{
		return (std.ViewBfk*)self;
	}

	internal unsafe static std.ViewBfk* GetPairAllocator(std.ViewBfj* self)
	{
		return (std.ViewBfk*)self;
	}

	internal unsafe static std.BufferAzd* GetValue(std.ListAzb* self)
	{
		return (std.BufferAzd*)self;
	}

	/// <summary>
	/// ulong.MaxValue / 8 rounded down, the same bound as the other 8-byte MaxSize methods.
	/// </summary>
	internal unsafe static ulong MaxSize(std.BufferAzd* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBfm* GetAllocator(std.ViewBfl* self)
	{
		return (std.ViewBfm*)self;
	}

	internal unsafe static std.ViewBfm* GetPairAllocator(std.ViewBfl* self)
	{
		return (std.ViewBfm*)self;
	}

	internal unsafe static std.BufferAxo* GetValue(std.BufferAzm* self)
	{
		return (std.BufferAxo*)self;
	}

	internal unsafe static std.ListBfo* GetAllocator(std.ViewBfn* self)
	{
		return (std.ListBfo*)self;
	}

	/// <summary>
	/// Stores only the node address; the list argument is dropped.
	/// </summary>
	internal unsafe static std.ViewBgn* ZeroBgn(std.ViewBgn* self, std.NodeAzt* _Pnode, std.ListBde* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Resets through ZeroBgn, which relies on IteratorAtq having the same one-word
	/// layout as ViewBgn.
	/// </summary>
	internal unsafe static std.IteratorAtq* Reset(std.IteratorAtq* self)
	{
		ZeroBgn((std.ViewBgn*)self);
		return self;
	}

	/// <summary>
	/// Same layout as the ListAyz overload: the rightmost slot is 16 bytes into the head node named
	/// by the first word.
	/// </summary>
	internal unsafe static std.NodeAzt** GetRightmost(std.ListBde* self)
	{
		return (std.NodeAzt**)((long*)self)[0] + 2;
	}

	/// <summary>
	/// Root slot at 8 bytes into the head node; the list's first word must already hold the head
	/// address.
	/// </summary>
	internal unsafe static std.NodeAzt** GetRoot(std.ListBde* self)
	{
		return (std.NodeAzt**)((long*)self)[0] + 1;
	}

	internal unsafe static std.ListBfq* GetAllocator(std.ViewBfp* self)
	{
		return (std.ListBfq*)self;
	}

	internal unsafe static std.ViewBgo* ZeroBgo(std.ViewBgo* self, std.LinkNode* _Pnode, std.ListBdg* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Resets through ZeroBgo, which relies on the same one-word layout.
	/// </summary>
	internal unsafe static std.IteratorAtu* Reset(std.IteratorAtu* self)
	{
		ZeroBgo((std.ViewBgo*)self);
		return self;
	}

	/// <summary>
	/// Rightmost slot of the LinkNode head, 16 bytes past the head address.
	/// </summary>
	internal unsafe static std.LinkNode** GetRightmost(std.ListBdg* self)
	{
		return (std.LinkNode**)((long*)self)[0] + 2;
	}

	/// <summary>
	/// Root slot of the LinkNode head, 8 bytes past the head address.
	/// </summary>
	internal unsafe static std.LinkNode** GetRoot(std.ListBdg* self)
	{
		return (std.LinkNode**)((long*)self)[0] + 1;
	}

	internal unsafe static std.ViewAzy* GetAllocator(std.BufferBdh* self)
	{
		return (std.ViewAzy*)self;
	}

	internal unsafe static std.ViewBft* GetValue(std.ViewBfs* self)
	{
		return (std.ViewBft*)self;
	}

	internal unsafe static std.ViewBft* GetPairAllocator(std.Record24Slot085* self)
	{
		return (std.ViewBft*)self;
	}

	/// <summary>
	/// Indexes an array with an 8-byte stride whose base address is the first word of self.
	/// Position 3 over base 8192 gives 8216. _Pos is not checked against any size.
	/// </summary>
	internal unsafe static std.IteratorAtw* ElementAt(std.BufferAxk* self, ulong _Pos)
	{
		return (std.IteratorAtw*)((long)(_Pos * 8uL) + ((long*)self)[0]);
	}

	internal unsafe static ulong MaxSize(std.BufferAxk* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBfv* GetAllocator(std.ViewBfu* self)
	{
		return (std.ViewBfv*)self;
	}

	/// <summary>
	/// Writes the node address into the first word and returns self; _Plist is not stored.
	/// </summary>
	internal unsafe static std.IteratorAtw* ZeroAtw(std.IteratorAtw* self, std.NodeBdr* _Pnode, std.ListBds* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ListBds* GetValue(std.ListBai* self)
	{
		return (std.ListBds*)self;
	}

	/// <summary>
	/// Copies the first word of self into result and returns result.
	/// </summary>
	internal unsafe static std.ViewBgp* CopyInto(std.BufferAxl* self, std.ViewBgp* result)
	{
		((long*)result)[0] = ((long*)self)[0];
		return result;
	}

	internal unsafe static std.BufferAxn* GetPairAllocator(std.ViewBfw* self)
	{
		return (std.BufferAxn*)self;
	}

	internal unsafe static std.ViewBdu* GetValue(std.Record24Slot096* self)
	{
		return (std.ViewBdu*)self;
	}

	internal unsafe static std.BufferAxo* GetPairAllocator(std.ViewBfy* self)
	{
		return (std.BufferAxo*)self;
	}

	internal unsafe static std.ViewBdv* GetValue(std.Record24Slot091* self)
	{
		return (std.ViewBdv*)self;
	}

	internal unsafe static std.ListBav* GetAllocator(std.ViewBee* self)
	{
		return (std.ListBav*)self;
	}

	internal unsafe static std.ViewBgb* GetAllocator(std.ViewBga* self)
	{
		return (std.ViewBgb*)self;
	}

	/// <summary>
	/// ulong.MaxValue / 8 rounded down, matching the guard in the Allocate overload for ListBei.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ListBei* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBgb* GetPairAllocator(std.Record24Slot088* self)
	{
		return (std.ViewBgb*)self;
	}

	internal unsafe static std.ListBei* GetValue(std.Record24Slot088* self)
	{
		return (std.ListBei*)self;
	}

	/// <summary>
	/// Copies with UninitializedCopyPointers, with self cast to the ListBei allocator. MoveRange
	/// for ViewAxt below calls the same helper.
	/// </summary>
	internal unsafe static void CopyRange(std.ViewAxt* self, std.NodeAuc* _First, std.NodeAuc* _Last, std.NodeAuc* _Dest)
	{
		UninitializedCopyPointers(_First, _Last, _Dest, (std.ListBei*)self);
	}

	/// <summary>
	/// 8-byte stride from the base held in the first word: position 0 is the base itself and
	/// position 2 is base plus 16.
	/// </summary>
	internal unsafe static std.NodeAuc* ElementAt(std.ViewAxt* self, ulong _Pos)
	{
		return (std.NodeAuc*)((long)(_Pos * 8uL) + ((long*)self)[0]);
	}

	internal unsafe static std.NodeAuc* Allocate(std.ListBei* self, ulong _Count)
	{
		ulong bytes = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeAuc*)block;
	}

	internal unsafe static std.ListBek* GetPairValue(std.ViewBgc* self)
	{
		return (std.ListBek*)self;
	}

	internal unsafe static std.ViewBgd* GetAllocator(std.ViewBgc* self)
	{
		return (std.ViewBgd*)self;
	}

	/// <summary>
	/// Stores the node address in the first word; _Plist is not kept.
	/// </summary>
	internal unsafe static std.ViewAtx* ZeroAtx(std.ViewAtx* self, std.NodeBej* _Pnode, std.ListBek* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Same single-word store, so a NodeAuc slot set here holds just the NodeBej address.
	/// </summary>
	internal unsafe static std.NodeAuc* ZeroAuc(std.NodeAuc* self, std.NodeBej* _Pnode, std.ListBek* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ViewBgf* GetAllocator(std.ViewBge* self)
	{
		return (std.ViewBgf*)self;
	}

	internal unsafe static ulong MaxSize(std.ListBen* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBgf* GetPairAllocator(std.Record24Slot087* self)
	{
		return (std.ViewBgf*)self;
	}

	internal unsafe static std.ListBen* GetValue(std.Record24Slot087* self)
	{
		return (std.ListBen*)self;
	}

	/// <summary>
	/// Copies with UninitializedCopyPointersAud; MoveRange for ViewAxw below uses the same helper.
	/// </summary>
	internal unsafe static void CopyRange(std.ViewAxw* self, std.NodeAud* _First, std.NodeAud* _Last, std.NodeAud* _Dest)
	{
		UninitializedCopyPointersAud(_First, _Last, _Dest, (std.ListBen*)self);
	}

	/// <summary>
	/// Same 8-byte indexing as the ViewAxt overload, over the base in the first word.
	/// </summary>
	internal unsafe static std.NodeAud* ElementAt(std.ViewAxw* self, ulong _Pos)
	{
		return (std.NodeAud*)((long)(_Pos * 8uL) + ((long*)self)[0]);
	}

	internal unsafe static std.NodeAud* Allocate(std.ListBen* self, ulong _Count)
	{
		ulong bytes = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeAud*)block;
	}

	internal unsafe static std.ViewBgh* GetAllocator(std.ViewBgg* self)
	{
		return (std.ViewBgh*)self;
	}

	/// <summary>
	/// Writes only the node address; _Plist is dropped.
	/// </summary>
	internal unsafe static std.ViewAty* ZeroAty(std.ViewAty* self, std.NodeBeo* _Pnode, std.ListBep* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	/// <summary>
	/// Same single-word store into a NodeAud slot.
	/// </summary>
	internal unsafe static std.NodeAud* ZeroAud(std.NodeAud* self, std.NodeBeo* _Pnode, std.ListBep* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ListBep* GetValue(std.ListBbe* self)
	{
		return (std.ListBep*)self;
	}

	internal unsafe static std.ViewBgt* GetValue(std.ViewBgs* self)
	{
		return (std.ViewBgt*)self;
	}

	internal unsafe static std.ViewBgt* GetPairValue(std.ViewBgs* self)
	{
		return (std.ViewBgt*)self;
	}

	/// <summary>
	/// The load factor is the float at offset 0. GetKeyEqual returns the same address as
	/// ComparerAtr.
	/// </summary>
	internal unsafe static float* GetMaxLoadFactor(std.ViewBgt* self)
	{
		return (float*)self;
	}

	internal unsafe static std.ComparerAtr* GetKeyEqual(std.ViewBgt* self)
	{
		return (std.ComparerAtr*)self;
	}

	/// <summary>
	/// The hasher shares offset 0 with the load-factor float and the key comparer.
	/// </summary>
	internal unsafe static PairIntHasher* GetHasher(std.ComparerBak* self)
	{
		return (PairIntHasher*)self;
	}

	internal unsafe static std.ListBev* GetPairAllocator(std.ViewBeu* self)
	{
		return (std.ListBev*)self;
	}

	internal unsafe static std.NodeBbo* Allocate(std.ListBbr* self, ulong _Count)
	{
		ulong bytes = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeBbo*)block;
	}

	/// <summary>
	/// Same arithmetic and branches as the ListBbr overload; only the returned node type differs.
	/// </summary>
	internal unsafe static std.NodeBbu* Allocate(std.EdgeAllocator* self, ulong _Count)
	{
		ulong bytes = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeBbu*)block;
	}

	/// <summary>
	/// Same 8-byte bound as the other MaxSize overloads.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ListBca* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ListBca* GetValue(std.ViewBff* self)
	{
		return (std.ListBca*)self;
	}

	/// <summary>
	/// Copies the first word of _Pdeque only when it is not null; a null argument leaves the
	/// iterator's word as it was.
	/// </summary>
	internal unsafe static void Attach(std.IteratorBch* self, std.ViewBfg* _Pdeque)
	{
		if (_Pdeque != null)
		{
			((long*)self)[0] = ((long*)_Pdeque)[0];
		}
	}

	/// <summary>
	/// Same 40-byte computation and 4096-byte split as the ListBbr overload, returning NodeAyy.
	/// </summary>
	internal unsafe static std.NodeAyy* Allocate(std.PointAllocator* self, ulong _Count)
	{
		ulong bytes = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeAyy*)block;
	}

	internal unsafe static std.BufferAzd* GetValue(std.ViewBfj* self)
	{
		return (std.BufferAzd*)self;
	}

	/// <summary>
	/// Same null-guarded one-word copy as the other Attach overloads.
	/// </summary>
	internal unsafe static void Attach(std.IteratorBci* self, std.ViewBfk* _Pdeque)
	{
		if (_Pdeque != null)
		{
			((long*)self)[0] = ((long*)_Pdeque)[0];
		}
	}

	/// <summary>
	/// Same 40-byte computation again, typed as NodeLinkPtr.
	/// </summary>
	internal unsafe static std.NodeLinkPtr* Allocate(std.TriangleAllocator* self, ulong _Count)
	{
		ulong bytes = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeLinkPtr*)block;
	}

	internal unsafe static std.BufferAxo* GetValue(std.ViewBfl* self)
	{
		return (std.BufferAxo*)self;
	}

	/// <summary>
	/// Null-guarded copy of _Pdeque's first word into the node; with null nothing is written.
	/// </summary>
	internal unsafe static void Attach(std.NodeBcj* self, std.ViewBfm* _Pdeque)
	{
		if (_Pdeque != null)
		{
			((long*)self)[0] = ((long*)_Pdeque)[0];
		}
	}

	internal unsafe static std.NodeAzt* Allocate(std.ListBfo* self, ulong _Count)
	{
		ulong bytes = _Count * 80uL;
		if (230584300921369395uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeAzt*)block;
	}

	/// <summary>
	/// 72-byte elements, guard 256204778801521550, which is ulong.MaxValue / 72 rounded down. 56
	/// elements give 4032 bytes, while 57 give 4104 and take the aligned path.
	/// </summary>
	internal unsafe static std.LinkNode* Allocate(std.ListBfq* self, ulong _Count)
	{
		ulong bytes = _Count * 72uL;
		if (256204778801521550uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.LinkNode*)block;
	}

	internal unsafe static std.ViewBft* GetPairValue(std.ViewBfs* self)
	{
		return (std.ViewBft*)self;
	}

	/// <summary>
	/// Matches the 8-byte guard in the ViewBdq Allocate below.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ViewBdq* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.ViewBdq* GetValue(std.Record24Slot085* self)
	{
		return (std.ViewBdq*)self;
	}

	/// <summary>
	/// Uses UninitializedCopyPointersAtw with self cast to ViewBdq. MoveRange for BufferAxk calls
	/// the same helper, so copy and move behave alike.
	/// </summary>
	internal unsafe static void CopyRange(std.BufferAxk* self, std.IteratorAtw* _First, std.IteratorAtw* _Last, std.IteratorAtw* _Dest)
	{
		UninitializedCopyPointersAtw(_First, _Last, _Dest, (std.ViewBdq*)self);
	}

	/// <summary>
	/// 8-byte IteratorAtw slots, guard at ulong.MaxValue / 8. 512 slots make 4096 bytes and go
	/// aligned; 0 slots give null.
	/// </summary>
	internal unsafe static std.IteratorAtw* Allocate(std.ViewBdq* self, ulong _Count)
	{
		ulong bytes = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.IteratorAtw*)block;
	}

	internal unsafe static std.ListBds* GetPairValue(std.ViewBfu* self)
	{
		return (std.ListBds*)self;
	}

	/// <summary>
	/// Stores only the node address; _Plist is not kept.
	/// </summary>
	internal unsafe static std.ViewBgp* Construct(std.ViewBgp* self, std.NodeBdr* _Pnode, std.ListBds* _Plist)
	{
		((long*)self)[0] = (long)(ulong)_Pnode;
		return self;
	}

	internal unsafe static std.ViewBdu* GetPairValue(std.ViewBfw* self)
	{
		return (std.ViewBdu*)self;
	}

	internal unsafe static std.ViewBdv* GetPairValue(std.ViewBfy* self)
	{
		return (std.ViewBdv*)self;
	}

	internal unsafe static std.ViewBgb* GetPairAllocator(std.ViewBga* self)
	{
		return (std.ViewBgb*)self;
	}

	internal unsafe static std.ListBei* GetPairValue(std.ViewBga* self)
	{
		return (std.ListBei*)self;
	}

	/// <summary>
	/// Carries a move tag but performs the same uninitialized pointer copy as CopyRange for
	/// ViewAxt.
	/// </summary>
	internal unsafe static void MoveRange(std.ViewAxt* self, std.NodeAuc* _First, std.NodeAuc* _Last, std.NodeAuc* _Dest, std.AllocatorTag tag)
	{
		UninitializedCopyPointers(_First, _Last, _Dest, (std.ListBei*)self);
	}

	internal unsafe static std.ViewBgf* GetPairAllocator(std.ViewBge* self)
	{
		return (std.ViewBgf*)self;
	}

	internal unsafe static std.ListBen* GetPairValue(std.ViewBge* self)
	{
		return (std.ListBen*)self;
	}

	/// <summary>
	/// Same helper as CopyRange for ViewAxw; the tag is not passed on.
	/// </summary>
	internal unsafe static void MoveRange(std.ViewAxw* self, std.NodeAud* _First, std.NodeAud* _Last, std.NodeAud* _Dest, std.AllocatorTag tag)
	{
		UninitializedCopyPointersAud(_First, _Last, _Dest, (std.ListBen*)self);
	}

	internal unsafe static std.ListBep* GetPairValue(std.ViewBgg* self)
	{
		return (std.ListBep*)self;
	}

	/// <summary>
	/// The hasher is at offset 0 of ViewBgs, the same address GetValue and GetPairValue return.
	/// </summary>
	internal unsafe static PairIntHasher* GetHasher(std.ViewBgs* self)
	{
		return (PairIntHasher*)self;
	}

	internal unsafe static std.NodeBbg* Allocate(std.ListBet* self, ulong _Count)
	{
		ulong bytes = _Count * 56uL;
		if (329406144173384850uL < _Count)
		{
			bytes = ulong.MaxValue;
		}
		void* block;
		if (bytes >= 4096uL)
		{
			block = AllocateAligned(bytes);
		}
		else if (bytes != 0uL)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.NodeBbg*)block;
	}

	internal unsafe static std.ViewBdq* GetPairAllocator(std.ViewBfs* self)
	{
		return (std.ViewBdq*)self;
	}

	/// <summary>
	/// Same UninitializedCopyPointersAtw call as CopyRange, with self cast to ViewBdq.
	/// </summary>
	internal unsafe static void MoveRange(std.BufferAxk* self, std.IteratorAtw* _First, std.IteratorAtw* _Last, std.IteratorAtw* _Dest, std.AllocatorTag tag)
	{
		UninitializedCopyPointersAtw(_First, _Last, _Dest, (std.ViewBdq*)self);
	}

	/// <summary>
	/// Calls EraseRange with 0 and -1. Every Clear overload in this class passes the same pair, so
	/// a change in how EraseRange handles them reaches all of these types.
	/// </summary>
	internal unsafe static void Clear(UuData* self)
	{
		EraseRange(self, 0L, -1L);
	}

	/// <summary>
	/// Same EraseRange(self, 0, -1) call as the UuData overload.
	/// </summary>
	internal unsafe static void Clear(UtData* self)
	{
		EraseRange(self, 0L, -1L);
	}

	/// <summary>
	/// Clears MeshNodeData through the shared EraseRange call with 0 and -1.
	/// </summary>
	internal unsafe static void Clear(MeshNodeData* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(UvData* self)
	{
		EraseRange(self, 0L, -1L);
	}

	/// <summary>
	/// Same EraseRange call, applied to DataAai.
	/// </summary>
	internal unsafe static void Clear(DataAai* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAaj* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAak* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAal* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAam* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAan* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAao* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAar* self)
	{
		EraseRange(self, 0L, -1L);
	}

	/// <summary>
	/// Same EraseRange call with 0 and -1.
	/// </summary>
	internal unsafe static void Clear(DataAas* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAat* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAaw* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAax* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAay* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAaz* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAba* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAbc* self)
	{
		EraseRange(self, 0L, -1L);
	}

	/// <summary>
	/// Same EraseRange call, applied to DataAut.
	/// </summary>
	internal unsafe static void Clear(DataAut* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAvg* self)
	{
		EraseRange(self, 0L, -1L);
	}

	internal unsafe static void Clear(DataAvv* self)
	{
		// Last of the Clear overloads; it calls EraseRange with the same 0 and -1 as the rest.
		EraseRange(self, 0L, -1L);
	}
}
