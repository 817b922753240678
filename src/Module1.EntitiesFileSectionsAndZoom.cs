internal partial class Module1
{
    /// <summary>
    /// Sorts the three ints in place into ascending order using the built-in &lt; operator. It
    /// makes at most three compare-and-swap steps. Trace for (3,1,2): mid 1 &lt; first 3 gives
    /// (1,3,2). Then last 2 &lt; mid 3 gives (1,2,3). Then mid 2 is not &lt; first 1, so it stops.
    /// </summary>
    internal static unsafe void OrderThreeInts(int* _First, int* _Mid, int* _Last, ElementComparer _Pred)
    {
        int num;
        int* intPtr1 = _Mid;
        int n = *intPtr1;
        num = *_First;
        // First step: order first and mid, so the smaller of the two ends up in *_First.
        if (n < num)
        {
            int n1 = n;
            *_Mid = num;
            *_First = n1;
        }
        int n2 = *_Last;
        // Only when last is smaller than the current mid does it move into the middle. Then it
        // must be checked against first once more, since it may be the smallest of all three.
        if (n2 < *_Mid)
        {
            num = n2;
            *_Last = *_Mid;
            *_Mid = num;
            n = *_First;
            if (num < n)
            {
                *_Mid = n;
                *_First = num;
            }
        }
    }
    /// <summary>
    /// Exchanges the two ints through a temporary. When both pointers are equal, the value is left
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapInts3(int* _Left, int* _Right)
    {
        int n = *_Left;
        *_Left = *_Right;
        *_Right = n;
    }
    internal static unsafe int** ReturnIntPtrPtr(int** _Arg)
    {
        return _Arg;
    }
    internal static unsafe NodeBbg* ReturnNodeHandle(IteratorAxh* _Thisa, NodeBbg* _Node, UnusedTagType* _Tag)
    {
        return _Node;
    }
    internal static unsafe DPoint** ReturnDPointPtrPtr(DPoint** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Performs the same three-step in-place ascending sort as OrderThreeInts. The comparisons and
    /// swaps are identical, so (3,1,2) also becomes (1,2,3) here.
    /// </summary>
    internal static unsafe void OrderThreeIntsUnchecked(int* _First, int* _Mid, int* _Last, ElementComparer _Pred)
    {
        int num;
        int* intPtr1 = _Mid;
        int n = *intPtr1;
        num = *_First;
        if (n < num)
        {
            int n1 = n;
            *_Mid = num;
            *_First = n1;
        }
        int n2 = *_Last;
        if (n2 < *_Mid)
        {
            num = n2;
            *_Last = *_Mid;
            *_Mid = num;
            n = *_First;
            if (num < n)
            {
                *_Mid = n;
                *_First = num;
            }
        }
    }
    internal static unsafe int** ForwardIntPtrPtr(int** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Applies the same three-step in-place ascending sort to doubles. Any comparison involving NaN
    /// is false, so a NaN value is never moved by a comparison it takes part in. For example, a NaN
    /// in the middle stays there when compared with the first value.
    /// </summary>
    internal static unsafe void OrderThreeDoubles(double* _First, double* _Mid, double* _Last, ElementComparer _Pred)
    {
        double d;
        double* doublePtr1 = _Mid;
        double n = *doublePtr1;
        d = *_First;

        if (n < d)
        {
            double n1 = n;
            *_Mid = d;
            *_First = n1;
        }
        double n2 = *_Last;

        if (n2 < *_Mid)
        {
            d = n2;
            *_Last = *_Mid;
            *_Mid = d;
            n = *_First;

            if (d < n)
            {
                *_Mid = n;
                *_First = d;
            }
        }
    }
    /// <summary>
    /// Exchanges two doubles through a temporary. Equal pointers leave the value as it was.
    /// </summary>
    internal static unsafe void SwapDoubles2(double* _Left, double* _Right)
    {
        double n = *_Left;
        *_Left = *_Right;
        *_Right = n;
    }
    internal static unsafe double** ReturnDoublePtrPtr(double** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the stored pointer value from *_Val into *_Ptr as one 8-byte word. The allocator
    /// argument plays no part. The three Assign*Ptr methods below work the same way for their own
    /// pointee types.
    /// </summary>
    internal static unsafe void AssignTrianglePtr(TriangleAllocator* _Unusedd, QTriangle** _Ptr, QTriangle** _Val)
    {
        *(long*)_Ptr = *(long*)_Val;
    }
    internal static unsafe void AssignPointPtr(PointAllocator* _Unused, QPoint** _Ptr, QPoint** _Val)
    {
        *(long*)_Ptr = *(long*)_Val;
    }
    internal static unsafe void AssignEdgePtr(EdgeAllocator* _Unused, Edge** _Ptr, Edge** _Val)
    {
        *(long*)_Ptr = *(long*)_Val;
    }
    internal static unsafe void AssignNodePtr(ListBbr* _Unused, Node** _Ptr, Node** _Val)
    {
        *(long*)_Ptr = *(long*)_Val;
    }
    /// <summary>
    /// Stores the address _Ty in the first 8 bytes of the wrapper. It returns the same wrapper so
    /// callers can use it directly.
    /// </summary>
    internal static unsafe PointerWrapper* InitPointerWrapper(PointerWrapper* _Result, PointerTarget* _Ty)
    {
        *(long*)_Result = (long)_Ty;
        return _Result;
    }
    internal static unsafe NodeAzt* ReturnNodeWrapper(ListAxa* _Thisa, NodeAzt* _Node, NodeAwz* _Tag)
    {
        return _Node;
    }
    internal static unsafe LinkNode* ReturnLinkNode(LinkAllocator* _Thisa, LinkNode* _Node, LinkTag* _Tag)
    {
        return _Node;
    }
    /// <summary>
    /// Stores the int address in the wrapper's first 8 bytes and returns the wrapper, in the same
    /// way as InitPointerWrapper.
    /// </summary>
    internal static unsafe IntPointerWrapper* InitIntPointerWrapper(IntPointerWrapper* _Result, int* _Ty)
    {
        *(long*)_Result = (long)_Ty;
        return _Result;
    }
    internal static unsafe BufferAxo* ReturnWrapperHandle(BufferAxo* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Gives the element count between two pointer iterators. The byte difference is divided by 8,
    /// the size of one pointer element, using a shift. For example, a 40-byte gap gives 5.
    /// </summary>
    internal static unsafe long PointerIteratorDistance(NodeApv** _First, NodeApv** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }
    internal static unsafe PairInt* ReturnPairInt(PairInt* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ContainerBase* ReturnContainerBase(ContainerBase* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Hands the copy to CopyPointVector. The allocator argument plays no part.
    /// </summary>
    internal static unsafe void AssignContainerBase(ContainerAllocator* _Unused, ContainerBase* _Ptr, ContainerBase* _Val)
    {
        CopyPointVector(_Ptr, _Val);
    }
    internal static unsafe NodeApv* ReturnPointerIterator(NodeApv* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Works like PointerIteratorDistance: the byte gap shifted right by 3. The tag parameter only
    /// selects this overload.
    /// </summary>
    internal static unsafe long PointerIteratorDistanceTagged(NodeApv** _First, NodeApv** _Last, std.random_access_iterator_tag __ignored)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }
    /// <summary>
    /// Returns the source pointer unchanged. The offset is not applied.
    /// </summary>
    internal static unsafe NodeApv* AdvancePointerUnchecked(NodeApv* _Src, long _Ignored)
    {
        return _Src;
    }
    /// <summary>
    /// Writes the raw pointer into the iterator slot as one 8-byte word.
    /// </summary>
    internal static unsafe void AssignPointerIterator(NodeApv** _It, NodeApv* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }
    internal static unsafe TupleHolder* ReturnTupleHolder(TupleHolder* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Reads the first 8 bytes of the tuple holder as the stored pointer.
    /// </summary>
    internal static unsafe PointerTarget* GetTupleFirst(TupleHolder* _Tuple)
    {
        return (PointerTarget*)*(long*)_Tuple;
    }
    internal static unsafe IntTupleHolder* ReturnIntTupleHolder(IntTupleHolder* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Reads the holder's first 8 bytes and returns them as an int pointer.
    /// </summary>
    internal static unsafe int* GetIntTupleValue(IntTupleHolder* _Tuple)
    {
        return (int*)*(long*)_Tuple;
    }
    internal static unsafe int* ReturnIntPtr(int* _Arg)
    {
        return _Arg;
    }
    internal static unsafe NodeApv* ReturnPointerIteratorArg(NodeApv* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// The CEntity members from here through DrawEntity return a fixed value or do nothing,
    /// whatever their arguments. As a result, these hit tests, flags and draw calls report the same
    /// defaults for every entity.
    /// </summary>
    internal static unsafe void EntityNoOp(CEntity* _This)
    {
    }
    internal static unsafe bool TestEntityPoint(CEntity* _This, double A_0, double A_1)
    {
        return true;
    }
    internal static unsafe bool IsEntityActive(CEntity* _This)
    {
        return false;
    }
    internal static unsafe bool IsEntityVisible(CEntity* _This)
    {
        return true;
    }
    internal static unsafe bool IsEntitySelectable(CEntity* _This)
    {
        return true;
    }
    internal static unsafe bool ApplyGeoRule(CEntity* _This, RFC_GeoRuleFnParams* pRuleParams)
    {
        return false;
    }
    internal static unsafe bool HitTestEntityInView(CEntity* _This, double A_0, double A_1, double A_2, double A_3, CTransform* A_4, CView* A_5)
    {
        return false;
    }
    internal static unsafe bool TryMoveEntity(CEntity* _This, CTransform* A_0, double A_1, double A_2, bool A_3)
    {
        return false;
    }
    internal static unsafe int GetEntityCount(CEntity* _This)
    {
        return 0;
    }
    internal static unsafe bool IsEntityLocked(CEntity* _This)
    {
        return false;
    }
    internal static unsafe bool ProbeEntityPoint(CEntity* _This, int A_0, double A_1, double A_2, double A_3, double A_4, int A_5, int A_6)
    {
        return false;
    }
    internal static unsafe void ClearEntityState(CEntity* _This)
    {
    }
    internal static unsafe bool IsEntityEmpty(CEntity* _This)
    {
        return false;
    }
    internal static unsafe bool FindSegmentVertexGroup(CEntity* _This, eRFC_SegVertDataGroupLookup vdata_group, int selection_type, CRect* rcUserWindow, CTransform* pConvert)
    {
        return false;
    }
    internal static unsafe bool IsEntityInWindow(CEntity* _This, CRect* rcUserWindow, CTransform* pConvert)
    {
        return false;
    }
    internal static unsafe bool IsEntityDirty(CEntity* _This)
    {
        return false;
    }
    internal static unsafe int GetEntityIndex(CEntity* _This)
    {
        return 0;
    }
    internal static unsafe bool IsEntityDeleted(CEntity* _This)
    {
        return false;
    }
    internal static unsafe bool ContainsEntityPoint(CEntity* _This, double A_0, double A_1)
    {
        return false;
    }
    internal static unsafe bool TestEntityArea(CEntity* _This, int A_0, double A_1, double A_2, double A_3, double A_4)
    {
        return false;
    }
    internal static unsafe void ShowEntityContextMenu(CEntity* _This, CMenu* A_0, CPoint A_1, CTransform* A_2)
    {
    }
    internal static unsafe void UpdateEntityTransform(CEntity* _This, CTransform* A_0)
    {
    }
    internal static unsafe void DrawEntity(CEntity* _This, CDC* A_0, CTransform* A_1)
    {
    }
    /// <summary>
    /// Orders two entities by layer first and by z-order only within the same layer. Layer 1
    /// against layer 2 gives true. Equal layers with z-order 3 against 5 give true. Equal layer and
    /// equal z-order give false, so the test is strict.
    /// </summary>
    internal static unsafe bool IsEntityBelow(CEntity* _This, CEntity* pOther)
    {
        if (GetEntityLayer(_This) < GetEntityLayer(pOther))
            return true;
        if (GetEntityLayer(_This) == GetEntityLayer(pOther) && GetEntityZOrder(_This) < GetEntityZOrder(pOther))
            return true;
        return false;
    }
    /// <summary>
    /// Squares directly by multiplication when the exponent is 2. Every other exponent goes through
    /// powf. For example, pow(3f, 2) returns 9f without calling powf.
    /// </summary>
    internal static float pow(float _Xx, int _Yx)
    {
        if (_Yx == 2L)
        {
            float n = _Xx;
            return n * n;
        }
        else
            return powf(_Xx, _Yx);
    }
    internal static float sqrt(float _Xx)
    {
        return sqrtf(_Xx);
    }
    /// <summary>
    /// Zeroes the container's first 8-byte field and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe std._Container_base12* ResetContainerBase12(std._Container_base12* _Thisa)
    {
        *(long*)_Thisa = 0L;
        return _Thisa;
    }
    internal static unsafe void ReleaseContainerBase12(std._Container_base12* _This)
    {
    }
    /// <summary>
    /// Defined as the exact negation of IsDPointEqual, so the two always give opposite answers for
    /// the same pair.
    /// </summary>
    internal static unsafe bool IsDPointNotEqual(DPoint* _This, DPoint* d_point)
    {
        return !IsDPointEqual(_This, d_point);
    }
    internal static unsafe void ReleaseIteratorBase12(std._Iterator_base12* _This)
    {
    }
    /// <summary>
    /// Checks the arguments in a fixed order. A zero-length source returns 0 before any pointer is
    /// looked at, even when a pointer is null. A null destination or source sets errno and returns
    /// 22 (EINVAL). A destination smaller than the source sets errno and returns 34 (ERANGE).
    /// Nothing is copied in any of these cases.
    /// </summary>
    internal static unsafe int SafeMemoryMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0ul)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove is used, so overlapping source and destination ranges copy correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    internal static unsafe void ClearStringBuffer(StringBuffer* _Unused)
    {
        EraseStringBuffer(_Unused, 0L, -1L);
    }
    /// <summary>
    /// Forwards to the ANSI variant, because the path and prefix are narrow sbyte strings.
    /// </summary>
    internal static unsafe uint GetTempFileName(sbyte* lpPathName, sbyte* lpPrefixString, uint uUnique, sbyte* lpTempFileName)
    {
        return GetTempFileNameA(lpPathName, lpPrefixString, uUnique, lpTempFileName);
    }
    /// <summary>
    /// Follows the same check order and return codes as SafeMemoryMove: 0, 22 (EINVAL) and 34
    /// (ERANGE). It also copies with memmove, so overlapping ranges work here too.
    /// </summary>
    internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0ul)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// The vector's first 8 bytes hold the address of its first element, and each element takes 8
    /// bytes. Position 3 therefore maps to begin + 24. No bounds check is made.
    /// </summary>
    internal static unsafe ElementBase* GetElementAt(VectorBase* _Thisa, ulong _Pos)
    {
        return (ElementBase*)(*(long*)_Thisa + (long)(_Pos * 8ul));
    }
    internal static unsafe ElementBase* GetVectorBegin(VectorBase* _Thisa)
    {
        return (ElementBase*)*(long*)_Thisa;
    }
    internal static unsafe void ClearStringArray(CStringArray* _Unused)
    {
        RemoveStringArrayItems(_Unused, 0L, -1L);
    }
    /// <summary>
    /// Casts the slide manager to its base manager type for the lookup, and casts the result back
    /// to the slide scenario type.
    /// </summary>
    internal static unsafe SlideMultiDocScenario* FindScenarioByGuiId(SlideMultiDocManager* _This, ElementBase* gui_id)
    {
        return (SlideMultiDocScenario*)FindMultiDocScenario((MultiDocManager*)_This, gui_id);
    }
    /// <summary>
    /// Iterators are a single 8-byte pointer, so inequality is a plain comparison of the stored
    /// addresses.
    /// </summary>
    internal static unsafe bool IsIteratorNotEqual(Record8Slot098* _Thisa, Record8Slot098* _Right)
    {
        return *(long*)_Thisa != *(long*)_Right;
    }
    /// <summary>
    /// Copies the vector's begin pointer, its first 8 bytes, into the result iterator.
    /// </summary>
    internal static unsafe Record8Slot098* AssignVectorIterator(VectorBase* _Thisa, Record8Slot098* _Result)
    {
        *(long*)_Result = *(long*)_Thisa;
        return _Result;
    }
    internal static unsafe void PushBackElement(VectorBase* _Thisa, ElementBase* _Val)
    {
        EmplaceBackElement(_Thisa, _Val);
    }
    /// <summary>
    /// Two iterators are equal exactly when they hold the same element address.
    /// </summary>
    internal static unsafe bool IsIteratorEqual(Record8Slot098* _Thisa, Record8Slot098* _Right)
    {
        return *(long*)_Thisa == *(long*)_Right;
    }
    /// <summary>
    /// Stores only the element pointer in the iterator. The vector argument is not recorded.
    /// </summary>
    internal static unsafe Record8Slot098* InitIteratorFromPointer(Record8Slot098* _Result, ElementBase* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)_Result = (long)_Parg;
        return _Result;
    }
    internal static unsafe void NoOpIteratorAssign(Record8Slot098* _This, Record8Slot098* _Right)
    {
    }
    /// <summary>
    /// Returns the element address held in the iterator's 8-byte slot.
    /// </summary>
    internal static unsafe ElementBase* GetIteratorValue(Record8Slot098* _It)
    {
        return (ElementBase*)*(long*)_It;
    }
    internal static unsafe AllocatorWrapper* ReturnAllocatorWrapper(AllocatorWrapper* _Val)
    {
        return _Val;
    }
    internal static unsafe ElementBase* GetIteratorTarget(Record8Slot098* _Thisa)
    {
        return (ElementBase*)*(long*)_Thisa;
    }
    internal static unsafe void NoOpIteratorRange(Record8Slot098* _First, Record8Slot098* _Last)
    {
    }
    /// <summary>
    /// Copies the pointer stored at _UIt into the iterator slot.
    /// </summary>
    internal static unsafe void AssignIteratorFromPtr(Record8Slot098* _It, ElementBase** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }
    /// <summary>
    /// Overwrites the iterator's slot with the given element address.
    /// </summary>
    internal static unsafe void SetIteratorPointer(Record8Slot098* _Thisa, ElementBase* _It)
    {
        *(long*)_Thisa = (long)_It;
    }
    internal static unsafe ElementBase* ReturnElementPtr(ElementBase* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void NoOpIteratorCopy(Record8Slot098* A_0, Record8Slot098* A_1, CopyTag A_2)
    {
    }
    /// <summary>
    /// Looks up the named value and parses it with atoi. Because atoi returns 0 when it cannot
    /// parse, a zero result is accepted only when the text starts with '0' or '-'. So "42" gives 42
    /// and true, "0" gives 0 and true, and "abc" returns false without writing *val. A missing name
    /// also returns false.
    /// </summary>
    internal static unsafe bool TryReadIntValue(RFC_FileExtractString* _This, ElementBase* strName, int* val)
    {
        sbyte* m = FindNamedValue(_This, strName);
        if (m != null)
        {
            int num = atoi(m);
            if (num != 0 || *m == 48 || *m == 45)
            {
                *val = num;
                return true;
            }
        }
        return false;
    }
    internal static unsafe bool TryReadLongValue(RFC_FileExtractString* _This, ElementBase* strName, long* val)
    {
        sbyte* m = FindNamedValue(_This, strName);
        if (m != null)
        {
            long num = _atoi64(m);
            // This uses the same zero test as TryReadIntValue, with the value parsed as 64 bits.
            if (num != 0 || *m == 48 || *m == 45)
            {
                *val = num;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Rejects any text that starts with '-'. Zero is accepted only when the text starts with '0'.
    /// "7" gives 7, "0" gives 0, and "-1" or "x" return false. The value is stored through an int
    /// cast, which keeps the same 32 bits.
    /// </summary>
    internal static unsafe bool TryReadUIntValue(RFC_FileExtractString* _This, ElementBase* strName, uint* val)
    {
        sbyte* m = FindNamedValue(_This, strName);
        if (m != null)
        {
            uint num = strtoul(m, null, 10);
            sbyte n = *m;
            if ((n != 45) && ((num != 0u) || (n == 48)))
            {
                *(int*)val = (int)num;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the same leading '-' rejection and zero rule as TryReadUIntValue, with 64-bit parsing.
    /// The result is written through a long cast, which keeps all 64 bits.
    /// </summary>
    internal static unsafe bool TryReadULongValue(RFC_FileExtractString* _This, ElementBase* strName, ulong* val)
    {
        sbyte* m = FindNamedValue(_This, strName);
        if (m != null)
        {
            ulong num = _strtoui64(m, null, 10);
            sbyte n = *m;
            if ((n != 45) && ((num != 0ul) || (n == 48)))
            {
                *(long*)val = (long)num;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the same acceptance rule as TryReadIntValue, but parses with the shell helper StrToIntA
    /// instead of atoi.
    /// </summary>
    internal static unsafe bool TryReadIntFromAscii(RFC_FileExtractString* _This, ElementBase* strName, int* val)
    {
        sbyte* m = FindNamedValue(_This, strName);
        if (m != null)
        {
            int num = StrToIntA(m);
            if (num != 0 || *m == 48 || *m == 45)
            {
                *val = num;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Skips any leading characters below 33 (spaces and control characters), then compares the
    /// header character by character. When the whole header matches, it always skips exactly one
    /// following character, whatever it is, and then any whitespace. The result is true only if the
    /// string ends there. Matching against "HDR": "  HDR" and "HDR: " are true, and "HDR:x" is
    /// false.
    /// </summary>
    internal static unsafe bool StartsWithHeader(ElementBase* str, ElementBase* strHeader)
    {
        int fn;
        int num1;
        bool result = false;
        for (fn = 0; fn < GetStringLength((StringView*)str) && GetStringChar((StringView*)str, fn) < 33; ++fn)
        {
        }
        // Reached only if non-whitespace text remains. An all-whitespace or empty string instead
        // yields true only when the header is empty.
        if (fn < GetStringLength((StringView*)str))
        {
            num1 = 0;
            for (; fn < GetStringLength((StringView*)str) && num1 < GetStringLength((StringView*)strHeader) && GetStringChar((StringView*)str, fn) == GetStringChar((StringView*)strHeader, num1); ++fn, ++num1)
            {
            }
            // False unless every header character matched. A shorter string, or any differing
            // character, leaves num1 below the header length.
            if (num1 >= GetStringLength((StringView*)strHeader))
            {
                if (fn < GetStringLength((StringView*)str))
                {
                    // Steps over the single character right after the header, such as a separator,
                    // before skipping trailing whitespace.
                    ++fn;
                    if (fn < GetStringLength((StringView*)str))
                    {
                        while (GetStringChar((StringView*)str, fn) < 33)
                        {
                            ++fn;
                            if (fn >= GetStringLength((StringView*)str))
                                break;
                        }
                    }
                    if (fn >= GetStringLength((StringView*)str))
                        result = true;
                }
                else
                    result = true;
            }
        }
        else
        {
            int num2;
            if (IsStringEmpty((StringView*)strHeader))
                num2 = 1;
            else
                num2 = 0;
            result = num2 != 0;
        }
        return result;
    }
    internal static unsafe void ResetBlockContainerBase(BlockContainerBase* _Unused)
    {
        ClearBlockBase((BlockBase*)_Unused);
    }
    /// <summary>
    /// Starts a section with the flag false and 0 as the last argument, so the reason string is the
    /// only input the caller supplies.
    /// </summary>
    internal static unsafe void BeginSectionDebug(RFC_FileSectionTool* _This, ElementBase* strDebugReason)
    {
        BeginSection(_This, strDebugReason, false, 0);
    }
    internal static unsafe void WriteUnnamedValuesFormat(RFC_FileUnnamedMultiValuesString* _This, sbyte* lpszFormat)
    {
    }
    internal static unsafe bool ReadSectionHeader(RFC_FileReader* _This, bool read, RFC_FileSectionTool* sc)
    {
        return false;
    }
    internal static unsafe void SetReadingMode(RFC_FileReader* _This, bool is_reading)
    {
    }
    internal static unsafe bool ReadSectionWithError(RFC_FileReader* _This, bool read, RFC_FileSectionTool* sc, ElementBase* strMsgError)
    {
        return false;
    }
    /// <summary>
    /// Point3D elements are 24 bytes, three doubles, laid out from the address in the vector's
    /// first 8 bytes. Position 2 maps to begin + 48. No bounds check is made.
    /// </summary>
    internal static unsafe DPoint3D* GetDPoint3DAt(Point3DVector* _Thisa, ulong _Pos)
    {
        return (DPoint3D*)(*(long*)_Thisa + (long)(_Pos * 24ul));
    }
    /// <summary>
    /// Stores the vector's own address, not an element address, in the wrapper's first slot.
    /// </summary>
    internal static unsafe WordPeg* InitPoint3DIteratorWrapper(WordPeg* _Result, Point3DVector* _This)
    {
        *(long*)_Result = (long)_This;
        return _Result;
    }
    /// <summary>
    /// These cast helpers return the same address reinterpreted as another type. Nothing is read or
    /// changed.
    /// </summary>
    internal static unsafe DPoint3D** CastToDPoint3DPtrPtr(Record24Slot057* _This)
    {
        return (DPoint3D**)_This;
    }
    internal static unsafe DPoint3D** CastVectorToDPoint3DPtrPtr(Record24Slot057* _This)
    {
        return (DPoint3D**)_This;
    }
    internal static unsafe Point3DAllocator* CastToBleHandle(Record24Slot057* _This)
    {
        return (Point3DAllocator*)_This;
    }
    internal static unsafe Point3DAllocator* CastVectorToBle(Record24Slot057* _This)
    {
        return (Point3DAllocator*)_This;
    }
    internal static unsafe Point3DAllocatorTraits* CastToBlfHandle(Record24Slot057* _This)
    {
        return (Point3DAllocatorTraits*)_This;
    }
    internal static unsafe Point3DAllocator* CastBlgToBle(Point3DVectorTraits* _This)
    {
        return (Point3DAllocator*)_This;
    }
    internal static unsafe Point3DAllocator* CastWrapperToBle(Point3DVectorTraits* _This)
    {
        return (Point3DAllocator*)_This;
    }
    internal static unsafe Point3DAllocatorTraits* CastBlgToBlf(Point3DVectorTraits* _This)
    {
        return (Point3DAllocatorTraits*)_This;
    }
    internal static unsafe void ClearBlockContainer(BlockContainer* _Thisa)
    {
        EraseBlockRange(_Thisa, 0L, -1L);
    }
    internal static unsafe void ClearAbfContainer(AbfContainer* _Thisa)
    {
        EraseAbfRange(_Thisa, 0L, -1L);
    }
    internal static unsafe void NoOpPoint3DRange(Point3DVector* _Unused, DPoint3D* A_0, DPoint3D* A_1)
    {
    }
    internal static unsafe void DestroyPoint3DRange(Point3DVector* _Thisa, DPoint3D* _First, DPoint3D* _Last)
    {
    }
    internal static unsafe void UninitCopyPoint3D(Point3DVector* _Thisa, DPoint3D* _First, DPoint3D* _Last, DPoint3D* _Dest)
    {
        UninitCopyPoint3DRange(_First, _Last, _Dest, (Point3DAllocatorTraits*)_Thisa);
    }
    /// <summary>
    /// Returns the largest count whose byte size, count × 24, still fits in a ulong. That is
    /// ulong.MaxValue / 24, rounded down.
    /// </summary>
    internal static unsafe ulong GetPoint3DMaxSize(Point3DVector* _Unusedd)
    {
        return 768614336404564650ul;
    }
    /// <summary>
    /// Computes the byte size as count × 24. A count above the limit forces the size to
    /// ulong.MaxValue, so an overflowed product cannot wrap around to a small request. Sizes of
    /// 4096 bytes or more go through AllocateAligned, smaller nonzero sizes through new, and zero
    /// returns null. For example, 2 points need 48 bytes and use new, while 200 points need 4800
    /// bytes and use AllocateAligned.
    /// </summary>
    internal static unsafe DPoint3D* AllocatePoint3DArray(Point3DAllocatorTraits* _Al, ulong _Count)
    {
        ulong num = _Count * 24ul;
        void* result;
        if (_Count > 768614336404564650ul)
            num = ulong.MaxValue;

        if (num >= 4096ul)
            result = AllocateAligned(num);
        else if (num != 0ul)
            result = @new(num);
        else
            result = null;
        return (DPoint3D*)result;
    }
    internal static unsafe ulong GetPoint3DAllocLimit(Point3DAllocatorTraits* _Unused)
    {
        return 768614336404564650ul;
    }
    internal static unsafe Point3DAllocatorTraits* CastVectorToBlf(Record24Slot057* _This)
    {
        return (Point3DAllocatorTraits*)_This;
    }
    internal static unsafe void NoOpVectorDestroy(Record24Slot057* _Thisa)
    {
    }
    internal static unsafe void UninitCopyPoint3DTagged(Point3DVector* _Thisa, DPoint3D* _First, DPoint3D* _Last, DPoint3D* _Dest, AllocatorTag _UFirst)
    {
        UninitCopyPoint3DRange(_First, _Last, _Dest, (Point3DAllocatorTraits*)_Thisa);
    }
    internal static unsafe Point3DAllocatorTraits* CastWrapperToBlf(Point3DVectorTraits* _This)
    {
        return (Point3DAllocatorTraits*)_This;
    }
    internal static unsafe void NoOpPoint3DDestroy(DPoint3D* _First, DPoint3D* _Last, Point3DAllocatorTraits* _Al)
    {
    }
    /// <summary>
    /// Passes default-constructed tag values so that UninitCopyPoint3DImpl takes its general
    /// pointer-iterator path.
    /// </summary>
    internal static unsafe DPoint3D* UninitCopyPoint3DRange(DPoint3D* _First, DPoint3D* _Last, DPoint3D* _Dest, Point3DAllocatorTraits* _Al)
    {
        std._Unused_parameter condtn = default(std._Unused_parameter);
        std._General_ptr_iterator_tag _uFcat = default(std._General_ptr_iterator_tag);
        return UninitCopyPoint3DImpl(_First, _Last, _Dest, _Al, _uFcat, condtn);
    }
    /// <summary>
    /// Converts the byte gap between two DPoint3D pointers into an element count. For example, 72
    /// bytes gives 3 points.
    /// </summary>
    internal static unsafe long Point3DDistance(DPoint3D** _First, DPoint3D** _Last)
    {
        return (*(long*)_Last - *(long*)_First) / 24L;
    }
    internal static unsafe void NoOpReleaser(Record24Slot008* _Thisa)
    {
    }
    /// <summary>
    /// Copies through the base block type and returns the destination, so calls can be chained like
    /// an assignment.
    /// </summary>
    internal static unsafe BlockContainerBase* CopyBlockContainer(BlockContainerBase* _Thisa, BlockContainerBase* src)
    {
        CopyBlockBase((BlockBase*)_Thisa, (BlockBase*)src);
        return _Thisa;
    }
    internal static unsafe void NoOpPoint3DFill(DPoint3D* A_0, DPoint3D* A_1, Point3DAllocatorTraits* A_2, AllocatorTag A_3)
    {
    }
    internal static unsafe DPoint3D* ReturnPoint3D(DPoint3D* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Works like Point3DDistance: the byte gap divided by 24. The tag only selects this overload.
    /// </summary>
    internal static unsafe long Point3DDistanceTagged(DPoint3D** _First, DPoint3D** _Last, std.random_access_iterator_tag __ignored)
    {
        return (*(long*)_Last - *(long*)_First) / 24L;
    }
    /// <summary>
    /// Returns the source pointer unchanged. The offset is not applied.
    /// </summary>
    internal static unsafe DPoint3D* AdvancePoint3DUnchecked(DPoint3D* _Src, long _Ignored)
    {
        return _Src;
    }
    /// <summary>
    /// Returns the result tag unchanged. The two pointer arguments only select this overload.
    /// </summary>
    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* ReturnTrivialTag(std._Trivially_copyable_ptr_iterator_tag* _Result, DPoint3D** _Ptr, DPoint3D** _Val)
    {
        return _Result;
    }
    internal static unsafe void AssignPoint3DIterator(DPoint3D** _It, DPoint3D* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }
    internal static unsafe DPoint3D* ReturnPoint3DPtr(DPoint3D* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe DPoint3D* ReturnPoint3DArg(DPoint3D* _Arg)
    {
        return _Arg;
    }
    internal static unsafe DPoint3D* ForwardPoint3D(DPoint3D* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void NoOpExceptionRelease(CException* _This)
    {
    }
    /// <summary>
    /// Uses the same validation order and error codes as SafeMemoryMove: 0, 22 and 34, then copies
    /// with memmove.
    /// </summary>
    internal static unsafe int SafeMemoryMoveChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0ul)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// True only for the ASCII digits '0' through '9', which are codes 48 through 57.
    /// </summary>
    internal static bool IsDecimalDigit(sbyte character_to_check)
    {
        return character_to_check >= 48 && character_to_check <= 57;
    }
    internal static unsafe void ResetCrcValue(uint* crc_to_change)
    {
        *(int*)crc_to_change = 0;
    }
    /// <summary>
    /// These wrappers forward narrow sbyte strings to the ANSI ("A") forms of the Win32 calls.
    /// </summary>
    internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }
    internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    {
        return MessageBoxA(hWnd, lpText, lpCaption, uType);
    }
    /// <summary>
    /// Uses the multibyte-aware _mbschr, so a lead/trail byte pair is not mistaken for the searched
    /// character.
    /// </summary>
    internal static unsafe sbyte* _tcschr(sbyte* _s1, uint _c)
    {
        return (sbyte*)_mbschr((byte*)_s1, _c);
    }
    internal static unsafe sbyte* FindMultibyteChar(sbyte* _S, uint _C)
    {
        return (sbyte*)_mbschr((byte*)_S, _C);
    }
    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
    {
        return FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }
    /// <summary>
    /// Zeroes the 64-bit time value and returns the same object.
    /// </summary>
    internal static unsafe ATL.CTime* ResetCTime(ATL.CTime* _Thisa)
    {
        *(long*)_Thisa = 0L;
        return _Thisa;
    }
    internal static bool _is_win_9598ME()
    {
        return false;
    }
    /// <summary>
    /// Calls TransformDPoints with the direction flag set to true. TransformDPointsInverse below
    /// passes false.
    /// </summary>
    internal static unsafe void TransformDPointsForward(CTransform* _Unused, ArcPoint* dpoint_array)
    {
        TransformDPoints(_Unused, dpoint_array, true);
    }
    internal static unsafe void TransformDPointsInverse(CTransform* _Unused, ArcPoint* dpoint_array)
    {
        TransformDPoints(_Unused, dpoint_array, false);
    }
    /// <summary>
    /// Converts millimetres to inches by multiplying by 1/25.4, then does the work in InchToDPoint.
    /// For example, 25.4 mm becomes 1.0 inch.
    /// </summary>
    internal static unsafe DPoint* MmToDPoint(CTransform* _Thisa, DPoint* _Result, CDC* pDC, double mm_x, double mm_y)
    {
        InchToDPoint(_Thisa, _Result, pDC, mm_x * 0.03937007874015748, mm_y * 0.03937007874015748);
        return _Result;
    }
    /// <summary>
    /// Applies the same 1/25.4 millimetre-to-inch scaling as MmToDPoint, but builds an integer
    /// CPoint through InchToCPoint.
    /// </summary>
    internal static unsafe CPoint* MmToCPoint(CTransform* _Thisa, CPoint* _Result, CDC* pDC, double mm_x, double mm_y)
    {
        InchToCPoint(_Result, pDC, mm_x * 0.03937007874015748, mm_y * 0.03937007874015748);
        return _Result;
    }
    /// <summary>
    /// Turns the wheel delta into a zoom factor of 0.9 raised to the number of 120-unit notches. A
    /// delta of 120 gives 0.9, 240 gives 0.81, and -120 gives about 1.111. It zooms around the
    /// cursor point and then calls ApplyZoomChange.
    /// </summary>
    internal static unsafe void ZoomViewAtPoint(CTransform* _This, CView* the_views_this, uint nFlags, short zDelta, CPoint pt, CRect* pUnusableRoom)
    {
        ZoomAround(_This, (CWnd*)the_views_this, System.Math.Pow(0.9, (double)zDelta / 120.0), pUnusableRoom, pt);
        ApplyZoomChange(_This);
    }
    /// <summary>
    /// Uses the same 0.9-per-notch factor, but works on the given rectangle and does not call
    /// ApplyZoomChange afterwards.
    /// </summary>
    internal static unsafe void ZoomRectAtPoint(CTransform* _This, DRect rcView, DPoint pt, short zDelta)
    {
        ZoomAround(_This, rcView, System.Math.Pow(0.9, (double)zDelta / 120.0), pt);
    }
    /// <summary>
    /// Scales the box about its own centre, which does not move. With x from 0 to 10 and factor
    /// 0.5, the centre is 5 and x becomes 2.5 to 7.5. A factor above 1 widens the box, and a factor
    /// of 0 collapses it onto the centre.
    /// </summary>
    internal static unsafe void ScaleBoundsAroundCenter(CTransform* _This, double* x_min, double* y_min, double* x_max, double* y_max, double factor)
    {
        double num1 = *x_min;
        double num2 = *y_min;
        double num3 = *x_max;
        double num4 = *y_max;
        double num5 = (num3 + num1) * 0.5;
        double num6 = (num4 + num2) * 0.5;
        *x_min = num5 - (num5 - num1) * factor;
        *x_max = (num3 - num5) * factor + num5;
        *y_min = num6 - (num6 - num2) * factor;
        *y_max = (num4 - num6) * factor + num6;
    }
    /// <summary>
    /// The boxes are reported as not overlapping only if one lies entirely past the other on some
    /// side. Edges that merely touch still count as intersecting. The tests assume each box's upper
    /// value is at least its lower value.
    /// </summary>
    internal static unsafe bool DoRectsIntersect(CTransform* a, double f_upper, double f_left, double f_lower, double f_right, double s_upper, double s_left, double s_lower, double s_right)
    {
        if (!(f_lower > s_upper) && !(f_upper < s_lower) && !(f_left > s_right))
            return !(f_right < s_left);
        else
            return false;
    }
    /// <summary>
    /// This and the colour helpers below forward their arguments unchanged to the conversion
    /// routines and return the results.
    /// </summary>
    internal static uint ToGrayscaleColor(uint color_to_grayscale)
    {
        return ToGrayscale(color_to_grayscale);
    }
    /// <summary>
    /// Reads the static flag, which is shared by every transform rather than stored per instance.
    /// </summary>
    internal static bool IsZoomIdentical()
    {
        return zoomIdentical;
    }
    /// <summary>
    /// Updates the shared flag first, so that ApplyZoomChange recomputes using the new setting.
    /// </summary>
    internal static unsafe void SetZoomIdentical(CTransform* _This, bool zoom_identical)
    {
        zoomIdentical = zoom_identical;
        ApplyZoomChange(_This);
    }
    internal static uint FadeColorBetween(uint crFrom, uint crTo, int Percent)
    {
        return BlendColors(crFrom, crTo, Percent);
    }
    internal static uint FadeColor(uint color_to_fade, double fade_fraction)
    {
        return FadeColorValue(color_to_fade, fade_fraction);
    }
    internal static unsafe void ColorToHsl(uint clr, double* h, double* s, double* l)
    {
        RgbToHsl(clr, h, s, l);
    }
    internal static uint HslToColor(double h, double sl, double l)
    {
        return HslToRgb(h, sl, l);
    }
}
