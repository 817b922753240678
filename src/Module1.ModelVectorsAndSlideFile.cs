/*
 * Provides low-level pointer helpers for three vectors of 8-byte slots: model pointers, scenario
 * pointers and element strings. The helpers cast a storage record to its data or allocator view,
 * keep iterators as a raw address in their first word, count and move ranges, and allocate element
 * arrays with overflow clamping. The remaining methods wrap native services: GDI+ encoder queries
 * and memory, checked int and ulong arithmetic, Win32 error conversion, bitmap stride, and two
 * planar tests on segment points. Many methods forward to a Core or Tidy routine and return their
 * first argument so calls can be chained. No fields are declared, so all state lives in the memory
 * callers pass in.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Treats the start of the storage record as the scenario vector's pointer data. The cast
  /// converts nothing, so the record's layout must begin with that data.
  /// </summary>
  internal static unsafe MultiDocScenario*** ReinterpretAsScenarioPointerPointerPointer(std.Record24Slot063* storage)
  {
    return ((MultiDocScenario***)storage);
  }


  /// <summary>
  /// Returns the record's own address typed as the scenario vector data. ReinterpretAsYkPointer
  /// below returns the same address typed as the allocator, so both views alias one location.
  /// </summary>
  internal static unsafe std.ScenarioVectorData* ReinterpretAsYjPointer(std.Record24Slot063* storage)
  {
    return ((std.ScenarioVectorData*)storage);
  }


  internal static unsafe std.ScenarioAllocator* ReinterpretAsYkPointer(std.Record24Slot063* storage)
  {
    return ((std.ScenarioAllocator*)storage);
  }


  internal static unsafe void ReleaseWrapperNoOp(std.Record24Slot063* storage)
  {
  }


  internal static unsafe void InitializeScenarioRange(std.ScenarioVector* vector, MultiDocScenario** first, MultiDocScenario** last)
  {
  }


  internal static unsafe void ReserveScenarioRange(std.ScenarioVector* vector, MultiDocScenario** _First, MultiDocScenario** _Last)
  {
  }


  /// <summary>
  /// The element record follows the same aliasing pattern. ReinterpretAsElementPointerPointer,
  /// ReinterpretAsYnPointer and the Wr variants all return the storage address unchanged under
  /// different pointer types.
  /// </summary>
  internal static unsafe ATL.ElementBase** ReinterpretAsElementPointerPointer(std.Record24Slot044* storage)
  {
    return ((ATL.ElementBase**)storage);
  }


  internal static unsafe std.ElementAllocator* ReinterpretAsYnPointer(std.Record24Slot044* storage)
  {
    return ((std.ElementAllocator*)storage);
  }


  internal static unsafe void ReleaseElementWrapperNoOp(std.Record24Slot044* storage)
  {
  }


  internal static unsafe void InitializeElementRange(std.VectorBase* vector, ATL.ElementBase* first, ATL.ElementBase* last)
  {
  }


  /// <summary>
  /// Destroys the elements between _First and _Last through DestroyElementRangeCore, handing over
  /// the vector's own address recast as the element allocator.
  /// </summary>
  internal static unsafe void ReserveElementRange(std.VectorBase* vector, ATL.ElementBase* _First, ATL.ElementBase* _Last)
  {
    DestroyElementRangeCore(
      _First,
      _Last,
      ((std.ElementAllocator*)vector));
  }


  /// <summary>
  /// The model pair casts resolve to the pair's own address. This holds for the data view and for
  /// the allocator views from ReinterpretAsAgoPointer and ReinterpretAsAgoPointerFromZk.
  /// </summary>
  internal static unsafe std.ModelVectorData* ReinterpretAsYhPointer(std.ModelVectorPair* pair)
  {
    return ((std.ModelVectorData*)pair);
  }


  internal static unsafe std.ModelAllocator* ReinterpretAsAgoPointer(std.ModelVectorPair* pair)
  {
    return ((std.ModelAllocator*)pair);
  }


  /// <summary>
  /// The iterator's first 8 bytes hold a raw address, and this adds _Off pointer-sized slots to it
  /// in place, then returns the same iterator. For an address of 1000 and _Off 3 the result is 1000
  /// + 24 = 1024. A negative _Off moves backward by the same rule.
  /// </summary>
  internal static unsafe std.Record8Slot106* AdvanceModelIteratorPointer(std.Record8Slot106* iterator, long _Off)
  {
    *(long*)iterator = ((*(long*)iterator) + (_Off * 8));
    return iterator;
  }


  /// <summary>
  /// Writes _Parg as the iterator's position. Only the iterator's first 8 bytes are set.
  /// </summary>
  internal static unsafe std.Record8Slot106* ConstructModelIteratorAt(std.Record8Slot106* iterator, MultiDocModel** _Parg, std._Container_base0* _Pvector)
  {
    *(MultiDocModel***)iterator = _Parg;
    return iterator;
  }


  internal static unsafe std.ScenarioVectorData* ReinterpretAsYjPointerFromZl(std.ScenarioVectorPair* pair)
  {
    return ((std.ScenarioVectorData*)pair);
  }


  internal static unsafe std.ScenarioAllocator* ReinterpretAsYkPointerFromZl(std.ScenarioVectorPair* pair)
  {
    return ((std.ScenarioAllocator*)pair);
  }


  /// <summary>
  /// Scenario counterpart of AdvanceModelIteratorPointer, with the same 8-byte stride for each step
  /// of _Off.
  /// </summary>
  internal static unsafe std.Record8Slot107* AdvanceScenarioIteratorPointer(std.Record8Slot107* iterator, long _Off)
  {
    *(long*)iterator = ((*(long*)iterator) + (_Off * 8));
    return iterator;
  }


  internal static unsafe std.Record8Slot107* ConstructScenarioIteratorAt(std.Record8Slot107* iterator, MultiDocScenario** _Parg, std._Container_base0* _Pvector)
  {
    *(MultiDocScenario***)iterator = _Parg;
    return iterator;
  }


  internal static unsafe std.ElementAllocator* ReinterpretAsYnPointerFromZn(std.ElementVectorPair* pair)
  {
    return ((std.ElementAllocator*)pair);
  }


  internal static unsafe std.AllocatorWrapper* ReinterpretAsYmPointerFromWr(std.Record24Slot044* storage)
  {
    return ((std.AllocatorWrapper*)storage);
  }


  internal static unsafe void SkipModelIteratorOffset(std.Record8Slot106* iterator, long _Off)
  {
  }


  internal static unsafe void SkipScenarioIteratorOffset(std.Record8Slot107* iterator, long _Off)
  {
  }


  internal static unsafe std.AllocatorWrapper* ReinterpretAsYmPointerFromZn(std.ElementVectorPair* pair)
  {
    return ((std.AllocatorWrapper*)pair);
  }


  internal static unsafe ATL.ElementBase** ReinterpretAsElementPointerPointerFromWr(std.Record24Slot044* storage)
  {
    return ((ATL.ElementBase**)storage);
  }


  internal static unsafe std.AllocatorWrapper* ReinterpretAsYmPointerFromWrAlt(std.Record24Slot044* storage)
  {
    return ((std.AllocatorWrapper*)storage);
  }


  internal static unsafe std.AllocatorWrapper* ReinterpretAsYmPointerFromZnAlt(std.ElementVectorPair* pair)
  {
    return ((std.AllocatorWrapper*)pair);
  }


  /// <summary>
  /// Exchanges the two pointer values through a temporary. If both arguments refer to the same
  /// slot, the value is left as it was.
  /// </summary>
  internal static unsafe void SwapScenarioPointers(MultiDocScenario** _Left, MultiDocScenario** _Right)
  {
    MultiDocScenario* temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
  }


  internal static unsafe void SwapModelPointers(MultiDocModel** _Left, MultiDocModel** _Right)
  {
    MultiDocModel* temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
  }


  internal static unsafe std.ModelVectorData* IdentityYhPointer(std.ModelVectorData* _Val)
  {
    return _Val;
  }


  internal static unsafe MultiDocModel** IdentityModelPointerPointer(MultiDocModel** _Ptr)
  {
    return _Ptr;
  }


  internal static unsafe void DestroyModelPointerNoOp(std.ModelAllocator* allocator, MultiDocModel** _Ptr)
  {
  }


  internal static unsafe std.ScenarioVectorData* IdentityYjPointer(std.ScenarioVectorData* _Val)
  {
    return _Val;
  }


  internal static unsafe MultiDocScenario** IdentityScenarioPointerPointer(MultiDocScenario** _Ptr)
  {
    return _Ptr;
  }


  internal static unsafe void DestroyScenarioPointerNoOp(std.ScenarioAllocator* allocator, MultiDocScenario** _Ptr)
  {
  }


  internal static unsafe MultiDocScenario** IdentityScenarioArg(MultiDocScenario** _Arg)
  {
    return _Arg;
  }


  /// <summary>
  /// Copies the pointer stored at value into the slot at _Ptr. Both slots then refer to the same
  /// scenario; the scenario itself is not duplicated.
  /// </summary>
  internal static unsafe void AssignScenarioPointer(std.ScenarioAllocator* allocator, MultiDocScenario** _Ptr, MultiDocScenario** value)
  {
    *_Ptr = *value;
  }


  internal static unsafe ATL.ElementBase* IdentityElementArg(ATL.ElementBase* _Arg)
  {
    return _Arg;
  }


  internal static unsafe ATL.ElementBase* IdentityElementPointer(ATL.ElementBase* _Ptr)
  {
    return _Ptr;
  }


  /// <summary>
  /// Builds a string in the slot at _Ptr from source through ConstructElementString, so _Ptr should
  /// refer to storage that holds no live string yet.
  /// </summary>
  internal static unsafe void AssignElementPointer(std.ElementAllocator* allocator, ATL.ElementBase* _Ptr, ATL.ElementBase* source)
  {
    ConstructElementString(_Ptr, source);
  }


  internal static unsafe void DestroyModelRange(MultiDocModel** _First, MultiDocModel** _Last, std.ModelAllocator* _Al)
  {
  }


  internal static unsafe void DestroyScenarioRange(MultiDocScenario** _First, MultiDocScenario** _Last, std.ScenarioAllocator* _Al)
  {
  }


  /// <summary>
  /// Runs the string destructor first, then releases the 8-byte slot only when bit 0 of flags is
  /// set. With flags 1 the memory is freed; with flags 0 or 2 only the destructor runs and the
  /// caller keeps the storage. The input address is returned either way, and after a free it no
  /// longer refers to valid memory.
  /// </summary>
  internal static unsafe void* DeallocateElement(ATL.ElementBase* element, uint flags)
  {
    DestroyElementString(element);
    if ((flags & 1) != 0)
    {
      delete((void*)element, 8ul);
    }
    return ((void*)element);
  }


  internal static unsafe void ReserveModelRangeNoOp(std.ModelVector* vector, MultiDocModel** first, MultiDocModel** last)
  {
  }


  /// <summary>
  /// Forwards the move to MoveModelsUnchecked, passing the vector's address recast as its
  /// allocator. MoveModelRangeWithTag makes the same call.
  /// </summary>
  internal static unsafe void MoveModelRange(std.ModelVector* vector, MultiDocModel** _First, MultiDocModel** _Last, MultiDocModel** _Dest)
  {
    MoveModelsUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ModelAllocator*)vector));
  }


  /// <summary>
  /// 2305843009213693951 is 2^61 − 1, the largest count whose size at 8 bytes per slot still fits
  /// in a ulong. Multiplied by 8 it gives 18446744073709551608, just below ulong.MaxValue.
  /// AllocateModelArray tests the same bound before it multiplies.
  /// </summary>
  internal static unsafe ulong MaxModelCount(std.ModelVector* vector)
  {
    return 2305843009213693951ul;
  }


  internal static unsafe MultiDocModel** AllocateModelArray(std.ModelAllocator* allocator, ulong _Count)
  {
    // Each slot is one 8-byte pointer, so _Count 10 requests 80 bytes.
    ulong byteCount = _Count * 8;
    // Counts above the limit would wrap when multiplied: 2^61 times 8 wraps to 0, which would look
    // like an empty request and yield null. Forcing ulong.MaxValue sends such requests to the
    // large-block path instead.
    if (2305843009213693951ul < _Count)
    {
      byteCount = 18446744073709551615ul;
    }
    void* block;
    // Requests of 4096 bytes or more go to AllocateAlignedBlock. _Count 600 gives 4800 bytes and
    // takes this branch, while an 80-byte request goes through @new.
    if (byteCount >= 4096)
    {
      block = AllocateAlignedBlock(byteCount);
    }
    else if (byteCount != 0)
    {
      block = @new(byteCount);
    }
    else
    {
      // A zero count allocates nothing and returns null, so callers must not dereference the
      // result when _Count is 0.
      block = ((void*)0);
    }
    return ((MultiDocModel**)block);
  }


  internal static unsafe std.ModelAllocator* IdentityAgoPointer(std.ModelAllocator* allocator)
  {
    return allocator;
  }


  internal static unsafe void MoveScenarioRange(std.ScenarioVector* vector, MultiDocScenario** _First, MultiDocScenario** _Last, MultiDocScenario** _Dest)
  {
    MoveScenariosUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ScenarioAllocator*)vector));
  }


  /// <summary>
  /// Unlike MoveScenarioRange, this passes the pointer returned by MoveScenariosUnchecked back to
  /// the caller.
  /// </summary>
  internal static unsafe MultiDocScenario** MoveScenarioRangeReturningEnd(std.ScenarioVector* vector, MultiDocScenario** _First, MultiDocScenario** _Last, MultiDocScenario** _Dest)
  {
    return MoveScenariosUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ScenarioAllocator*)vector));
  }


  internal static unsafe ulong MaxScenarioCount(std.ScenarioVector* vector)
  {
    return 2305843009213693951ul;
  }


  /// <summary>
  /// Follows the same size rules as AllocateModelArray: 8 bytes per slot, oversized counts clamped
  /// to ulong.MaxValue, the aligned path from 4096 bytes, and null for zero.
  /// </summary>
  internal static unsafe MultiDocScenario** AllocateScenarioArray(std.ScenarioAllocator* allocator, ulong _Count)
  {
    ulong byteCount = _Count * 8;
    if (2305843009213693951ul < _Count)
    {
      byteCount = 18446744073709551615ul;
    }
    void* block;
    if (byteCount >= 4096)
    {
      block = AllocateAlignedBlock(byteCount);
    }
    else if (byteCount != 0)
    {
      block = @new(byteCount);
    }
    else
    {
      block = ((void*)0);
    }
    return ((MultiDocScenario**)block);
  }


  internal static unsafe std.ScenarioAllocator* IdentityYkPointer(std.ScenarioAllocator* allocator)
  {
    return allocator;
  }


  internal static unsafe void MoveElementRange(std.VectorBase* vector, ATL.ElementBase* _First, ATL.ElementBase* _Last, ATL.ElementBase* _Dest)
  {
    MoveElementsUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ElementAllocator*)vector));
  }


  /// <summary>
  /// Calls UninitializedMoveElements rather than the MoveElementsUnchecked routine that
  /// MoveElementRange uses, and returns that routine's result.
  /// </summary>
  internal static unsafe ATL.ElementBase* MoveElementRangeReturningEnd(std.VectorBase* vector, ATL.ElementBase* _First, ATL.ElementBase* _Last, ATL.ElementBase* _Dest)
  {
    return UninitializedMoveElements(
      _First,
      _Last,
      _Dest,
      ((std.ElementAllocator*)vector));
  }


  internal static unsafe ulong MaxElementCount(std.VectorBase* vector)
  {
    return 2305843009213693951ul;
  }


  /// <summary>
  /// Element slots are also 8 bytes each, matching the 8-byte size DeallocateElement frees. The
  /// limit, clamping and branch rules are those of AllocateModelArray.
  /// </summary>
  internal static unsafe ATL.ElementBase* AllocateElementArray(std.ElementAllocator* allocator, ulong _Count)
  {
    ulong byteCount = _Count * 8;
    if (2305843009213693951ul < _Count)
    {
      byteCount = 18446744073709551615ul;
    }
    void* block;
    if (byteCount >= 4096)
    {
      block = AllocateAlignedBlock(byteCount);
    }
    else if (byteCount != 0)
    {
      block = @new(byteCount);
    }
    else
    {
      block = ((void*)0);
    }
    return ((ATL.ElementBase*)block);
  }


  internal static unsafe std.ElementAllocator* IdentityYnPointer(std.ElementAllocator* allocator)
  {
    return allocator;
  }


  internal static unsafe ulong MaxAgoCount(std.ModelAllocator* allocator)
  {
    return 2305843009213693951ul;
  }


  internal static unsafe std.ModelAllocator* ReinterpretAsAgoPointerFromWo(std.Record24Slot062* storage)
  {
    return ((std.ModelAllocator*)storage);
  }


  /// <summary>
  /// The tag argument only distinguishes this overload; the move is the same MoveModelsUnchecked
  /// call as in MoveModelRange.
  /// </summary>
  internal static unsafe void MoveModelRangeWithTag(std.ModelVector* vector, MultiDocModel** _First, MultiDocModel** _Last, MultiDocModel** _Dest, std.AllocatorTag tag)
  {
    MoveModelsUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ModelAllocator*)vector));
  }


  internal static unsafe ulong MaxYkCount(std.ScenarioAllocator* allocator)
  {
    return 2305843009213693951ul;
  }


  internal static unsafe std.ScenarioAllocator* ReinterpretAsYkPointerFromWp(std.Record24Slot063* storage)
  {
    return ((std.ScenarioAllocator*)storage);
  }


  internal static unsafe void MoveScenarioRangeWithTag(std.ScenarioVector* vector, MultiDocScenario** _First, MultiDocScenario** _Last, MultiDocScenario** _Dest, std.AllocatorTag tag)
  {
    MoveScenariosUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ScenarioAllocator*)vector));
  }


  internal static unsafe std.ElementAllocator* ReinterpretAsYnPointerFromWr(std.Record24Slot044* storage)
  {
    return ((std.ElementAllocator*)storage);
  }


  internal static unsafe ulong MaxYnCount(std.ElementAllocator* allocator)
  {
    return 2305843009213693951ul;
  }


  internal static unsafe void MoveElementRangeWithTag(std.VectorBase* vector, ATL.ElementBase* _First, ATL.ElementBase* _Last, ATL.ElementBase* _Dest, std.CopyTag tag)
  {
    MoveElementsUnchecked(
      _First,
      _Last,
      _Dest,
      ((std.ElementAllocator*)vector));
  }


  internal static unsafe std.ModelAllocator* ReinterpretAsAgoPointerFromZk(std.ModelVectorPair* pair)
  {
    return ((std.ModelAllocator*)pair);
  }


  internal static unsafe std.ScenarioAllocator* ReinterpretAsYkPointerFromZlAlt(std.ScenarioVectorPair* pair)
  {
    return ((std.ScenarioAllocator*)pair);
  }


  internal static unsafe std.ElementAllocator* ReinterpretAsYnPointerFromZnAlt(std.ElementVectorPair* pair)
  {
    return ((std.ElementAllocator*)pair);
  }


  internal static unsafe MultiDocScenario** IdentityScenarioPointerArg(MultiDocScenario** _Arg)
  {
    return _Arg;
  }


  internal static unsafe MultiDocModel** IdentityModelPointerArg(MultiDocModel** _Arg)
  {
    return _Arg;
  }


  internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnModelIteratorTag(std._Really_trivial_ptr_iterator_tag* tag, MultiDocModel*** first, MultiDocModel*** last)
  {
    return tag;
  }


  internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnScenarioIteratorTag(std._Really_trivial_ptr_iterator_tag* tag, MultiDocScenario*** first, MultiDocScenario*** last)
  {
    return tag;
  }


  internal static unsafe void ConstructModelRangeNoOp(MultiDocModel** first, MultiDocModel** last, std.ModelAllocator* allocator, std.AllocatorTag tag)
  {
  }


  internal static unsafe void ConstructScenarioRangeNoOp(MultiDocScenario** first, MultiDocScenario** last, std.ScenarioAllocator* allocator, std.AllocatorTag tag)
  {
  }


  /// <summary>
  /// Each argument is an iterator whose first word is an address. The byte difference is shifted
  /// right by 3 to count 8-byte slots, so addresses 1000 and 1040 give 40 &gt;&gt; 3 = 5. The shift
  /// is arithmetic on a long, so a _Last placed before _First gives a negative count, for example
  /// −40 &gt;&gt; 3 = −5.
  /// </summary>
  internal static unsafe long CountScenarioRange(MultiDocScenario*** _First, MultiDocScenario*** _Last)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  /// <summary>
  /// Applies CountScenarioRange's rule, byte difference divided by 8, to element pointers. The
  /// tagged variants further down compute the same way.
  /// </summary>
  internal static unsafe long CountElementRange(ATL.ElementBase** _First, ATL.ElementBase** _Last)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  internal static unsafe long CountModelRange(MultiDocModel*** _First, MultiDocModel*** _Last)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  internal static unsafe void DestroyElement(std.ElementAllocator* allocator, ATL.ElementBase* _Ptr)
  {
    DestroyElementString(_Ptr);
  }


  internal static unsafe MultiDocScenario** IdentityScenarioPointerArgAlt(MultiDocScenario** _Ptr)
  {
    return _Ptr;
  }


  internal static unsafe long CountScenarioRangeTagged(MultiDocScenario*** _First, MultiDocScenario*** _Last, std.random_access_iterator_tag tag)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  internal static unsafe MultiDocScenario** AdvanceScenarioPointer(MultiDocScenario** _Src, long offset)
  {
    return _Src;
  }


  /// <summary>
  /// Stores the raw pointer _UIt as the iterator's position. This is the word that the Count
  /// methods read back.
  /// </summary>
  internal static unsafe void AssignScenarioIterator(MultiDocScenario*** _It, MultiDocScenario** _UIt)
  {
    *_It = _UIt;
  }


  internal static unsafe ATL.ElementBase* IdentityElementPointerArg(ATL.ElementBase* _Ptr)
  {
    return _Ptr;
  }


  internal static unsafe long CountElementRangeTagged(ATL.ElementBase** _First, ATL.ElementBase** _Last, std.random_access_iterator_tag tag)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  internal static unsafe ATL.ElementBase* AdvanceElementPointer(ATL.ElementBase* _Src, long offset)
  {
    return _Src;
  }


  internal static unsafe void AssignElementIterator(ATL.ElementBase** _It, ATL.ElementBase* _UIt)
  {
    *_It = _UIt;
  }


  internal static unsafe MultiDocModel** IdentityModelPointerArgAlt(MultiDocModel** _Ptr)
  {
    return _Ptr;
  }


  internal static unsafe long CountModelRangeTagged(MultiDocModel*** _First, MultiDocModel*** _Last, std.random_access_iterator_tag tag)
  {
    return (*(long*)_Last - *(long*)_First) >> 3;
  }


  internal static unsafe MultiDocModel** AdvanceModelPointer(MultiDocModel** _Src, long offset)
  {
    return _Src;
  }


  internal static unsafe void AssignModelIterator(MultiDocModel*** _It, MultiDocModel** _UIt)
  {
    *_It = _UIt;
  }


  internal static unsafe ATL.ElementBase* IdentityElementArgAlt(ATL.ElementBase* _Arg)
  {
    return _Arg;
  }


  internal static unsafe void DestroyElementAt(std.ElementAllocator* allocator, ATL.ElementBase* _Ptr)
  {
    DestroyElementString(_Ptr);
  }


  internal static unsafe ATL.ElementBase* IdentityElementArgBeta(ATL.ElementBase* _Arg)
  {
    return _Arg;
  }


  /// <summary>
  /// CopyConstructElement and MoveConstructElement both build the target through
  /// ConstructElementString with the same arguments, so the two paths behave identically here.
  /// </summary>
  internal static unsafe void CopyConstructElement(std.ElementAllocator* allocator, ATL.ElementBase* _Ptr, ATL.ElementBase* source)
  {
    ConstructElementString(_Ptr, source);
  }


  internal static unsafe ATL.ElementBase* IdentityElementArgGamma(ATL.ElementBase* _Arg)
  {
    return _Arg;
  }


  internal static unsafe void MoveConstructElement(std.ElementAllocator* allocator, ATL.ElementBase* _Ptr, ATL.ElementBase* source)
  {
    ConstructElementString(_Ptr, source);
  }


  internal static unsafe void SetupIteratorBaseNoOp(std._Iterator_base0* iterator, void* proxy)
  {
  }


  /// <summary>
  /// Reports whether the initializer from GetGdiplusInitializer says GDI+ is ready. The bool is
  /// marshaled as a single byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImageEncoders()
  {
    return IsGdiplusReady(GetGdiplusInitializer());
  }


  /// <summary>
  /// GDI+ fetches the encoder list in two steps. This call yields the encoder count and the total
  /// byte size; the caller allocates that many bytes, and GetImageEncoders then fills the buffer
  /// using both values.
  /// </summary>
  internal static unsafe Gdiplus.Status GetImageEncodersSize(uint* numEncoders, uint* size)
  {
    return GdipGetImageEncodersSize(numEncoders, size);
  }


  /// <summary>
  /// Zeroes the handle's first 8 bytes in place and returns the same handle.
  /// </summary>
  internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.SafeAllocaHandle* ClearAllocaHandle(ATL._ATL_SAFE_ALLOCA_IMPL.SafeAllocaHandle* handle)
  {
    *(long*)handle = 0L;
    return handle;
  }


  internal static unsafe void FreeMemory(void* p)
  {
    free(p);
  }


  internal static unsafe Gdiplus.Status GetImageEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders)
  {
    return GdipGetImageEncoders(numEncoders, size, encoders);
  }


  /// <summary>
  /// Converts the thread's last Win32 error into an HRESULT and raises it through ThrowHResult.
  /// </summary>
  internal static void ThrowLastWin32Error()
  {
    uint error = GetLastError();
    uint hResult;
    // Values that are zero or negative as an int pass through unchanged, because a set top bit
    // already has HRESULT failure form.
    if ((int)error <= 0)
    {
      hResult = error;
    }
    else
    {
      // Positive codes keep their low 16 bits and gain the Win32 facility and failure bit, so
      // error 5 becomes 0x80070005.
      hResult = (error & 0xFFFFu) | 0x80070000u;
    }
    ThrowHResult((int)hResult);
  }


  /// <summary>
  /// A buffer equal to the fixed buffer is never freed; only a separate heap buffer is passed to
  /// free.
  /// </summary>
  internal static unsafe void FreeBufferIfHeap(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
  {
    if (pBuff != pszFixedBuffer)
    {
      free((void*)pBuff);
    }
  }


  /// <summary>
  /// Reads the holder's first word as the character buffer pointer.
  /// </summary>
  internal static unsafe char* GetBufferPointer(ATL.CharBufferHolder* holder)
  {
    return *(char**)holder;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
  {
    return IsEqualGUID(guidOne, guidOther) != 0;
  }


  /// <summary>
  /// Multiplies in 64 bits, where any product of two ints is exact (at most 2^62 in magnitude),
  /// then checks the int range. On success the product is stored and 0 is returned; otherwise
  /// *piResult is left untouched and a fixed negative code comes back. For example, 50000 × 50000 =
  /// 2,500,000,000 exceeds int.MaxValue and fails, and int.MinValue × −1 fails as well.
  /// </summary>
  internal static unsafe int MultiplyIntChecked(int* piResult, int iLeft, int iRight)
  {
    long product = (long)iLeft * (long)iRight;
    if (product >= int.MinValue && product <= int.MaxValue)
    {
      *piResult = (int)product;
      return 0;
    }
    return -2147024362;
  }


  internal static unsafe void* AllocateMemory(ulong nBytes)
  {
    return malloc(nBytes);
  }


  /// <summary>
  /// Checks the headroom ulong.MaxValue − tLeft before adding, so the sum never wraps. With tLeft =
  /// ulong.MaxValue − 1 and tRight 2 the headroom is 1, so ThrowHResult is called; if it returns,
  /// the result is 0.
  /// </summary>
  internal static ulong AddUlongChecked(ulong tLeft, ulong tRight)
  {
    ulong sum = 0;
    if (ulong.MaxValue - tLeft >= tRight)
    {
      sum = tLeft + tRight;
    }
    else
    {
      ThrowHResult(-2147024362);
    }
    return sum;
  }


  /// <summary>
  /// Memory from AllocateGdipMemory comes from GdipAlloc. Release it through this method or
  /// ReleaseGdipMemory, which both call GdipFree, rather than through FreeMemory.
  /// </summary>
  internal static unsafe void FreeGdipMemory(void* in_pVoid)
  {
    GdipFree(in_pVoid);
  }


  internal static unsafe void* AllocateGdipMemory(ulong in_size)
  {
    return GdipAlloc(in_size);
  }


  internal static unsafe void ReleaseGdipMemory(void* in_pVoid)
  {
    GdipFree(in_pVoid);
  }


  /// <summary>
  /// Forwards to the ANSI GetObjectA, which fills pv with up to c bytes describing the GDI object
  /// h.
  /// </summary>
  internal static unsafe int GetObject(void* h, int c, void* pv)
  {
    return GetObjectA(h, c, pv);
  }


  internal static int abs(int _X)
  {
    return Math.Abs(_X);
  }


  /// <summary>
  /// Rounds the row's bit count up to a multiple of 32 and converts it to bytes, giving a stride
  /// aligned to 4 bytes. Width 3 at 24 bits gives 72 + 31 = 103, then 103 / 32 = 3, then × 4 = 12
  /// bytes. Width 1 at 1 bit gives 4 bytes. The product is computed in int, so a very large width ×
  /// bpp wraps.
  /// </summary>
  internal static int ComputeStrideBytes(int nWidth, int nBPP)
  {
    return (nWidth * nBPP + 31) / 32 * 4;
  }


  internal static unsafe void InitializeGdiplus(ATL.CImage.CInitGDIPlus* initializer)
  {
    StartGdiplus(initializer);
  }


  internal static uint GetGdiplusVersion()
  {
    return 3u;
  }


  internal static unsafe std.TrivialHolder* IdentityUnPointer(std.TrivialHolder* value)
  {
    return value;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TryReadFileSection(RFC_FileSectionData* section, [MarshalAs(UnmanagedType.U1)] bool read, RFC_FileSectionTool* sc, ATL.ElementBase* strMsgError)
  {
    return true;
  }


  /// <summary>
  /// Runs ResetLimitsCore on the structure in place and returns the same pointer so the call can be
  /// chained.
  /// </summary>
  internal static unsafe SL_LIMITS* ResetLimits(SL_LIMITS* limits)
  {
    ResetLimitsCore(limits);
    return limits;
  }


  /// <summary>
  /// Copies src into target through CopySearchFocusCore and returns target, like an assignment.
  /// </summary>
  internal static unsafe SL_SEARCHFOCUS* CopySearchFocus(SL_SEARCHFOCUS* target, SL_SEARCHFOCUS* src)
  {
    CopySearchFocusCore(target, src);
    return target;
  }


  /// <summary>
  /// The derived setting begins with a SurfaceFilterSetting, which lets the cast initialize the
  /// shared base part first. Only then does the type's own core initializer run. The three
  /// initializers below follow the same two-step order.
  /// </summary>
  internal static unsafe SlopeSearchSetting* InitializeSlopeSearchSetting(SlopeSearchSetting* setting)
  {
    InitializeSurfaceFilterSetting((SurfaceFilterSetting*)setting);
    InitializeSlopeSearchSettingCore(setting);
    return setting;
  }


  internal static unsafe SimulatedAnnealingSetting* InitializeSimulatedAnnealingSetting(SimulatedAnnealingSetting* setting)
  {
    InitializeSurfaceFilterSetting((SurfaceFilterSetting*)setting);
    InitializeSimulatedAnnealingSettingCore(setting);
    return setting;
  }


  internal static unsafe BlockSearchSetting* InitializeBlockSearchSetting(BlockSearchSetting* setting)
  {
    InitializeSurfaceFilterSetting((SurfaceFilterSetting*)setting);
    InitializeBlockSearchSettingCore(setting);
    return setting;
  }


  internal static unsafe PathSearchSetting* InitializePathSearchSetting(PathSearchSetting* setting)
  {
    InitializeSurfaceFilterSetting((SurfaceFilterSetting*)setting);
    InitializePathSearchSettingCore(setting);
    return setting;
  }


  /// <summary>
  /// Like the other initializers here, this forwards to its core routine and returns the same
  /// pointer.
  /// </summary>
  internal static unsafe CGWMSearch* InitializeGwmSearch(CGWMSearch* search)
  {
    InitializeGwmSearchCore(search);
    return search;
  }


  internal static unsafe CWaterModeParameters* InitializeWaterModeParameters(CWaterModeParameters* parameters)
  {
    InitializeWaterModeParametersCore(parameters);
    return parameters;
  }


  /// <summary>
  /// Each release wrapper casts its resource to the matching base and calls that base's tidy
  /// routine, so the resource's layout must begin with that base. The wrappers down to
  /// ReleaseAkgResources repeat this pattern with their own types.
  /// </summary>
  internal static unsafe void ReleaseUwResources(NativeResource01* resource)
  {
    TidyNativeResourceBase01((NativeResourceBase01*)resource);
  }


  internal static unsafe void ReleaseUzResources(NativeResource02* resource)
  {
    TidyNativeResourceBase02((NativeResourceBase02*)resource);
  }


  internal static unsafe SL_DrainedUndrainedModel* InitializeDrainedUndrainedModel(SL_DrainedUndrainedModel* model)
  {
    InitializeDrainedUndrainedModelCore(model);
    return model;
  }


  internal static unsafe SL_GHBModel* InitializeGhbModel(SL_GHBModel* model)
  {
    InitializeGhbModelCore(model);
    return model;
  }


  internal static unsafe SL_TENSIONCRACK* InitializeTensionCrack(SL_TENSIONCRACK* crack)
  {
    InitializeTensionCrackCore(crack);
    return crack;
  }


  /// <summary>
  /// Copies src into target through CopyDiscreteFnCore and returns target for chaining.
  /// </summary>
  internal static unsafe SL_DISCRETE_FN* CopyDiscreteFn(SL_DISCRETE_FN* target, SL_DISCRETE_FN* src)
  {
    CopyDiscreteFnCore(target, src);
    return target;
  }


  internal static unsafe void ReleaseVdResources(NativeResource03* resource)
  {
    TidyNativeResourceBase03((NativeResourceBase03*)resource);
  }


  internal static unsafe void ReleaseAjfResources(NativeResource04* resource)
  {
    TidyNativeResourceBase04((NativeResourceBase04*)resource);
  }


  internal static unsafe void ReleaseAjgResources(NativeResource05* resource)
  {
    TidyNativeResourceBase05((NativeResourceBase05*)resource);
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TryWriteDischargeSection(CSlide_FileDischargeSectionWriter* writer, [MarshalAs(UnmanagedType.U1)] bool read, RFC_FileSectionTool* sc, ATL.ElementBase* strMsgError)
  {
    return false;
  }


  internal static unsafe void LoadDischargeDatabase(CSlide_FileDischargeSectionWriter* writer, CREGDatabase* pdb)
  {
  }


  internal static unsafe void SaveDischargeDatabase(CSlide_FileDischargeSectionWriter* writer, CREGDatabase* pdb)
  {
  }


  internal static unsafe void ReleaseAjhResources(NativeResource06* resource)
  {
    TidyNativeResourceBase06((NativeResourceBase06*)resource);
  }


  internal static unsafe void ReleaseAjiResources(NativeResource07* resource)
  {
    TidyNativeResourceBase07((NativeResourceBase07*)resource);
  }


  internal static unsafe void ReleaseAjjResources(NativeResource08* resource)
  {
    TidyNativeResourceBase08((NativeResourceBase08*)resource);
  }


  internal static unsafe void ReleaseAjkResources(NativeResource09* resource)
  {
    TidyNativeResourceBase09((NativeResourceBase09*)resource);
  }


  internal static unsafe void ReleaseAjlResources(NativeResource10* resource)
  {
    TidyNativeResourceBase10((NativeResourceBase10*)resource);
  }


  internal static unsafe void ReleaseAjmResources(NativeResource11* resource)
  {
    TidyNativeResourceBase11((NativeResourceBase11*)resource);
  }


  internal static unsafe void ReleaseAjnResources(NativeResource12* resource)
  {
    TidyNativeResourceBase12((NativeResourceBase12*)resource);
  }


  internal static unsafe void ReleaseAjoResources(NativeResource13* resource)
  {
    TidyNativeResourceBase13((NativeResourceBase13*)resource);
  }


  internal static unsafe void ReleaseAjpResources(NativeResource14* resource)
  {
    TidyNativeResourceBase14((NativeResourceBase14*)resource);
  }


  internal static unsafe void ReleaseAjqResources(NativeResource15* resource)
  {
    TidyNativeResourceBase15((NativeResourceBase15*)resource);
  }


  internal static unsafe void ReleaseAjrResources(NativeResource16* resource)
  {
    TidyNativeResourceBase16((NativeResourceBase16*)resource);
  }


  internal static unsafe void ReleaseAjsResources(NativeResource17* resource)
  {
    TidyNativeResourceBase17((NativeResourceBase17*)resource);
  }


  internal static unsafe void ReleaseAjtResources(NativeResource18* resource)
  {
    TidyNativeResourceBase18((NativeResourceBase18*)resource);
  }


  internal static unsafe void ReleaseAjuResources(NativeResource19* resource)
  {
    TidyNativeResourceBase19((NativeResourceBase19*)resource);
  }


  internal static unsafe void ReleaseAjvResources(NativeResource20* resource)
  {
    TidyNativeResourceBase20((NativeResourceBase20*)resource);
  }


  internal static unsafe void ReleaseAjwResources(NativeResource21* resource)
  {
    TidyNativeResourceBase21((NativeResourceBase21*)resource);
  }


  internal static unsafe void ReleaseAjxResources(NativeResource22* resource)
  {
    TidyNativeResourceBase22((NativeResourceBase22*)resource);
  }


  internal static unsafe void ReleaseAjyResources(NativeResource23* resource)
  {
    TidyNativeResourceBase23((NativeResourceBase23*)resource);
  }


  internal static unsafe void ReleaseAjzResources(NativeResource24* resource)
  {
    TidyNativeResourceBase24((NativeResourceBase24*)resource);
  }


  internal static unsafe void ReleaseAdaResources(NativeResource25* resource)
  {
    TidyNativeResourceBase25((NativeResourceBase25*)resource);
  }


  internal static unsafe void ReleaseAkaResources(NativeResource26* resource)
  {
    TidyNativeResourceBase26((NativeResourceBase26*)resource);
  }


  internal static unsafe void ReleaseAkcResources(NativeResource27* resource)
  {
    TidyNativeResourceBase27((NativeResourceBase27*)resource);
  }


  internal static unsafe void ReleaseAkdResources(NativeResource28* resource)
  {
    TidyNativeResourceBase28((NativeResourceBase28*)resource);
  }


  internal static unsafe void ReleaseAkeResources(NativeResource29* resource)
  {
    TidyNativeResourceBase29((NativeResourceBase29*)resource);
  }


  internal static unsafe void ReleaseAkfResources(NativeResource30* resource)
  {
    TidyNativeResourceBase30((NativeResourceBase30*)resource);
  }


  internal static unsafe void ReleaseAkgResources(NativeResource31* resource)
  {
    TidyNativeResourceBase31((NativeResourceBase31*)resource);
  }


  /// <summary>
  /// Sizes the token's writable buffer to the source length plus one, enough for the whole input
  /// and a terminator, before the source buffer is requested. The native FindDelimitedToken
  /// overload then works on the raw buffers. Its result is kept while the token buffer, then the
  /// source buffer, is released with −1.
  /// </summary>
  internal static unsafe int FindDelimitedToken(ATL.ElementBase* @string, sbyte* delimeter, int offset, ATL.ElementBase* token)
  {
    sbyte* tokenBuffer = GetStringBuffer((ATL.StringView*)token, GetStringLength((ATL.StringView*)@string) + 1);
    int result = FindDelimitedToken(GetStringBuffer((ATL.StringView*)@string, 0), delimeter, offset, tokenBuffer);
    ReleaseStringBuffer((ATL.StringView*)token, -1);
    ReleaseStringBuffer((ATL.StringView*)@string, -1);
    return result;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSlideFileValid(BCSlideFile* file)
  {
    return true;
  }


  /// <summary>
  /// Same cast-then-tidy pattern as the earlier release wrappers.
  /// </summary>
  internal static unsafe void ReleaseAeoResources(NativeResource32* resource)
  {
    TidyNativeResourceBase32((NativeResourceBase32*)resource);
  }


  /// <summary>
  /// Treats the holder as an element string and destroys it, so the holder's layout must begin with
  /// one.
  /// </summary>
  internal static unsafe void ReleaseAkhBuffer(std.StringHolder* holder)
  {
    DestroyElementString((ATL.ElementBase*)holder);
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSlideFileReady(BCSlideFile* file)
  {
    return true;
  }


  internal static unsafe void ResetSlideFile(BCSlideFile* file)
  {
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSlideFileOpen(BCSlideFile* file)
  {
    return true;
  }


  /// <summary>
  /// Compares two points using a tolerance equal to the largest of 1e-6 and 1e-6 times the
  /// magnitude of each coordinate. The test is therefore relative for large coordinates and
  /// absolute near the origin.
  /// </summary>
  internal static unsafe int AreSegmentPointsCoincident(BCSlideFile* file, double* x1, double* y1, double* x2, double* y2)
  {
    double tolerance = 1e-06;
    double startX = *x1;
    double endX = *x2;
    double startY = *y1;
    double endY = *y2;

    double scaled = Math.Abs(startX * 1e-06);
    if (scaled > tolerance)
    {
      tolerance = scaled;
    }
    scaled = Math.Abs(endX * 1e-06);
    if (scaled > tolerance)
    {
      tolerance = scaled;
    }
    scaled = Math.Abs(startY * 1e-06);
    if (scaled > tolerance)
    {
      tolerance = scaled;
    }
    scaled = Math.Abs(endY * 1e-06);
    if (scaled > tolerance)
    {
      tolerance = scaled;
    }

    // Both axis differences must be strictly below the tolerance. The points (1000, 0) and
    // (1000.0005, 0) give a tolerance of about 0.001 and return 1. The points (0, 0) and
    // (0.000002, 0) keep the 1e-6 floor and return 0. A NaN coordinate fails every comparison and
    // yields 0.
    if (Math.Abs(startX - endX) < tolerance && Math.Abs(startY - endY) < tolerance)
    {
      return 1;
    }
    return 0;
  }


  /// <summary>
  /// Finds the point on segment (x1,y1)–(x2,y2) nearest to (xp,yp) and writes its distance and
  /// location. The return code says where it fell: 4 for a zero-length segment, 1 at the start, 3
  /// at the end, 2 strictly inside.
  /// </summary>
  internal static unsafe int ProjectPointOntoSegment(BCSlideFile* file, double x1, double y1, double x2, double y2, double xp, double yp, double* dist, double* xi, double* yi)
  {
    // Only exact equality counts as zero length. A very short but unequal segment goes on to
    // divide by its tiny length.
    if (x1 == x2 && y1 == y2)
    {
      double toEndX = xp - x2;
      double toEndY = yp - y2;
      *dist = Math.Sqrt(toEndY * toEndY + toEndX * toEndX);
      *xi = x2;
      *yi = y2;
      return 4;
    }

    double segmentX = x2 - x1;
    double segmentY = y2 - y1;
    double length = Math.Sqrt(segmentY * segmentY + segmentX * segmentX);
    double unitX = segmentX / length;
    double unitY = segmentY / length;
    double offsetX = xp - x1;
    double offsetY = yp - y1;
    // along is the signed distance from (x1,y1) to the point's projection, measured along the
    // segment's unit direction. For segment (0,0)–(10,0) and point (4,3) it is 4. The interior
    // branch then gives dist √(25 − 16) = 3 by Pythagoras, foot (4,0) and code 2; Math.Abs there
    // guards a tiny negative caused by rounding.
    double along = offsetY * unitY + unitX * offsetX;

    // A projection at or before the start, including exactly 0, clamps to the start. On the same
    // segment, point (−2,1) gives along −2, foot (0,0) and dist √5.
    if (along <= 0d)
    {
      *dist = Math.Sqrt(offsetY * offsetY + offsetX * offsetX);
      *xi = x1;
      *yi = y1;
      return 1;
    }
    // A projection at or past the end clamps to (x2,y2). Point (12,0) on the same segment gives
    // along 12, dist 2 and code 3.
    if (along >= length)
    {
      double toEndX = xp - x2;
      double toEndY = yp - y2;
      *dist = Math.Sqrt(toEndY * toEndY + toEndX * toEndX);
      *xi = x2;
      *yi = y2;
      return 3;
    }

    *dist = Math.Sqrt(Math.Abs(offsetY * offsetY + offsetX * offsetX - along * along));
    *xi = segmentX * along / length + x1;
    *yi = segmentY * along / length + y1;
    return 2;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSlideFileDirty(BCSlideFile* file)
  {
    return false;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSlideFileLoaded(BCSlideFile* file)
  {
    return true;
  }


  /// <summary>
  /// Copies InitData into target through CopyLoadingSettingsCore and returns target.
  /// </summary>
  internal static unsafe LOADING_SETTINGS* CopyLoadingSettings(LOADING_SETTINGS* target, LOADING_SETTINGS* InitData)
  {
    CopyLoadingSettingsCore(target, InitData);
    return target;
  }


  internal static unsafe int GetSlideFileVersion(BCSlideFile* file)
  {
    return 3;
  }


  internal static unsafe void ReleaseAkpResources(std.ReleasableMap* map)
  {
    TidyReleasableMap(map);
  }


  /// <summary>
  /// Reads the node address held in the iterator and returns a pointer to the int stored 16 bytes
  /// into that node.
  /// </summary>
  internal static unsafe int* GetAhtDataPointer(std.IntMapIterator* iterator)
  {
    return (int*)(*(long*)iterator + 16L);
  }


  /// <summary>
  /// Two iterators are equal when they hold the same node address; the node contents are not
  /// compared.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreIteratorsEqual(std.KeyedIterator* iterator, std.KeyedIterator* _Right)
  {
    return *(long*)iterator == *(long*)_Right;
  }


  /// <summary>
  /// Reads the node address the same way as GetAhtDataPointer, with the value located 28 bytes into
  /// the node.
  /// </summary>
  internal static unsafe std.KeyedValue* GetAkrPointer(std.KeyedIterator* iterator)
  {
    return (std.KeyedValue*)(*(long*)iterator + 28L);
  }


  /// <summary>
  /// InsertEdgeCore fills result, and the same pointer is returned so the caller can read the
  /// outcome directly.
  /// </summary>
  internal static unsafe std.EdgeSetPosition* InsertEdgeKeyed(std.EdgeSet* set, std.EdgeSetPosition* result, DEdge2D* _Keyval)
  {
    InsertEdgeCore(set, result, _Keyval);
    return result;
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreIhIteratorsEqual(std.SecondaryIterator* iterator, std.SecondaryIterator* _Right)
  {
    return *(long*)iterator == *(long*)_Right;
  }


  /// <summary>
  /// Copies the 8-byte position from source into target.
  /// </summary>
  internal static unsafe std.TargetCursor* CopyAlmToAln(std.SourceCursor* source, std.TargetCursor* target)
  {
    *(long*)target = *(long*)source;
    return target;
  }


  internal static unsafe void PushBackAnisoStrength(std.AnisoStrengthVector* vector, SL_GenAnisoStrength* _Val)
  {
    PushBackAnisoStrengthCore(vector, _Val);
  }


  internal static unsafe void ClearAnisoStrengths(std.AnisoStrengthVector* vector)
  {
    ClearAnisoStrengthsCore(vector);
  }


  /// <summary>
  /// The element at _Pos lies _Pos × 24 bytes past the first-element address held in the list's
  /// first word, so _Pos 2 is base + 48. Nothing here checks _Pos against the size, so callers must
  /// keep it in range.
  /// </summary>
  internal static unsafe std.DoubleCursor* GetAkiElementAt(std.DoubleVectorList* list, ulong _Pos)
  {
    return (std.DoubleCursor*)((long)(_Pos * 24ul) + *(long*)list);
  }


  /// <summary>
  /// Stores the container address in the key's first word and returns the key. The other Bind
  /// methods below do the same with their own types.
  /// </summary>
  internal static unsafe std.bj.Slots.WordKey* BindAiaToContainer(std.bj.Slots.WordKey* key, std.DoubleVectorList* _This)
  {
    *(std.DoubleVectorList**)key = _This;
    return key;
  }


  internal static unsafe void PushBackShansepFactor(std.ShansepFactorVector* vector, SL_SHANSEPfactors* _Val)
  {
    PushBackShansepFactorCore(vector, _Val);
  }


  internal static unsafe void PushBackAnisoJoint(std.AnisoJointVector* vector, SL_GenAnisoJoint* _Val)
  {
    PushBackAnisoJointCore(vector, _Val);
  }


  /// <summary>
  /// Indexes the same way with a 56-byte stride for each search focus, so _Pos 2 is base + 112.
  /// </summary>
  internal static unsafe SL_SEARCHFOCUS* GetSearchFocusAt(std.SearchFocusVector* vector, ulong _Pos)
  {
    return (SL_SEARCHFOCUS*)((long)(_Pos * 56ul) + *(long*)vector);
  }


  internal static unsafe std.bp.Slots.WordLink* BindIteratorToSearchFocus(std.bp.Slots.WordLink* link, std.SearchFocusVector* _This)
  {
    *(std.SearchFocusVector**)link = _This;
    return link;
  }


  internal static unsafe void ClearSearchFocuses(std.SearchFocusVector* vector)
  {
    ClearSearchFocusesCore(vector);
  }


  /// <summary>
  /// Uses a 72-byte stride for each entry, so _Pos 3 is base + 216.
  /// </summary>
  internal static unsafe CORR_STATS_VAR* GetCorrStatsVarAt(std.StatsVector* vector, ulong _Pos)
  {
    return (CORR_STATS_VAR*)((long)(_Pos * 72ul) + *(long*)vector);
  }


  internal static unsafe void PushBackCorrStatsVar(std.StatsVector* vector, CORR_STATS_VAR* _Val)
  {
    PushBackCorrStatsVarCore(vector, _Val);
  }


  internal static unsafe void ClearCorrStatsVars(std.StatsVector* vector)
  {
    ClearCorrStatsVarsCore(vector);
  }


  /// <summary>
  /// Treats the owner as a TripleWordCell and tidies it, so the owner's layout must begin with one.
  /// </summary>
  internal static unsafe void ReleaseAklResources(std.TripleWordOwner* owner)
  {
    TidyTripleWordCell((std.TripleWordCell*)owner);
  }


  internal static unsafe std.PassThroughValue* IdentityAlsPointer(std.PassThroughValue* value)
  {
    return value;
  }


  internal static unsafe void PushBackVu(std.TripleWordBlock* block, std.PointerTarget* _Val)
  {
    PushBackVuCore(block, _Val);
  }


  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreTgIteratorsEqual(std.Record8Slot113* iterator, std.Record8Slot113* _Right)
  {
    return *(long*)iterator == *(long*)_Right;
  }


  /// <summary>
  /// Returns the begin pointer stored in the target's first word.
  /// </summary>
  internal static unsafe int* GetVuData(std.PointerTarget* target)
  {
    return *(int**)target;
  }


  /// <summary>
  /// Uses a 4-byte stride for each int, so _Pos 5 is base + 20.
  /// </summary>
  internal static unsafe int* GetVuElementAt(std.PointerTarget* target, ulong _Pos)
  {
    return (int*)((long)(_Pos * 4ul) + *(long*)target);
  }


  /// <summary>
  /// Copies the target's first word, its begin address, into the cursor.
  /// </summary>
  internal static unsafe std.IntCursor* CopyVuIterator(std.PointerTarget* target, std.IntCursor* cursor)
  {
    *(long*)cursor = *(long*)target;
    return cursor;
  }


  internal static unsafe std.at.Slots.WordHandle* BindIteratorToVu(std.at.Slots.WordHandle* handle, std.PointerTarget* _This)
  {
    *(std.PointerTarget**)handle = _This;
    return handle;
  }


  internal static unsafe void PushBackInt(std.PointerTarget* target, int* _Val)
  {
    PushBackIntCore(target, _Val);
  }


  /// <summary>
  /// Forwards to PushBackIntAltCore, a different routine from the one PushBackInt uses.
  /// </summary>
  internal static unsafe void PushBackIntAlt(std.PointerTarget* target, int* _Val)
  {
    PushBackIntAltCore(target, _Val);
  }


  /// <summary>
  /// Uses an 8-byte stride for each double, so _Pos 3 is base + 24.
  /// </summary>
  internal static unsafe double* GetDoubleAt(std.DoubleCursor* vector, ulong _Pos)
  {
    return (double*)((long)(_Pos * 8ul) + *(long*)vector);
  }


  internal static unsafe std.av.Slots.WordCursor* BindIteratorToDoubleVector(std.av.Slots.WordCursor* cursor, std.DoubleCursor* _This)
  {
    *(std.DoubleCursor**)cursor = _This;
    return cursor;
  }


  internal static unsafe void PushBackDouble(std.DoubleCursor* vector, double* _Val)
  {
    PushBackDoubleCore(vector, _Val);
  }


  internal static unsafe std.bo.Slots.WordNode* BindIteratorToWg(std.bo.Slots.WordNode* node, std.ContainerBase* _This)
  {
    *(std.ContainerBase**)node = _This;
    return node;
  }


  /// <summary>
  /// Copies through the ElementList view of both owners and returns target, so both layouts must
  /// begin with an ElementList.
  /// </summary>
  internal static unsafe ElementListOwner* CopyUpResources(ElementListOwner* target, ElementListOwner* src)
  {
    CopyElementList((ElementList*)target, (ElementList*)src);
    return target;
  }
}
