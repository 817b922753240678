/*
 * Low-level helpers: Win32-to-HRESULT conversion, and add and multiply checks that return a
 * failure HRESULT instead of wrapping. A checked memory move returns errno-style codes, and the
 * CopyMemoryChecked and MoveMemoryChecked wrappers turn those codes into MFC exceptions. Handle,
 * critical-section, BSTR, VARIANT and exception_ptr helpers treat each wrapper's address as the
 * wrapped object itself. The rest serves several contiguous element vectors. Indexers add position
 * × element size to the storage pointer held in the first word. Allocators turn a count into bytes
 * with a saturating bound and choose between AllocateAligned, @new and null. Accessor pairs
 * reinterpret a record's address as its first field. Many construct, orphan and adopt hooks are
 * empty or return their argument, so calling them changes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Zero, and anything negative when read as int, passes through unchanged. Any other value
    /// keeps its low 16 bits and gets 0x80070000 ORed in. Example: x = 5 becomes 0x80070005, x = 0
    /// stays 0, and a value with the top bit already set, such as 0x80001234, is returned as is.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint a;
        if ((int)x <= 0)
        {
            a = x;
        }
        else
        {
            a = ((x & 65535) | 2147942400u);
        }
        return (int)a;
    }

    /// <summary>
    /// The product is formed in 64 bits so the exact result is always known. It is written to
    /// *piResult only if it fits in 32 bits; on overflow the fixed failure HRESULT is returned and
    /// the output is left untouched. Example: 70,000 × 70,000 = 4,900,000,000 exceeds 4,294,967,295
    /// and fails, while 65,535 × 65,537 = 4,294,967,295 fits exactly.
    /// </summary>
    internal static unsafe int MultiplyChecked32(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        bool flag = num > (ulong)uint.MaxValue;
        int result;
        if (flag)
        {
            result = -2147024362;
        }
        else
        {
            *(int*)piResult = (int)num;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Raises a structured exception with the given code and flags and no argument array: the count
    /// is 0 and the pointer is null.
    /// </summary>
    internal static unsafe void RaiseNoArgException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    /// <summary>
    /// The one HRESULT singled out here goes to AfxThrowMemoryException. Every other value reaches
    /// AfxThrowOleException, success codes included, so only call this with a failure.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        bool flag = hr == -2147024882;
        if (flag)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static unsafe void ConstructCriticalSection(ATL.CComCriticalSection* a)
    {
    }

    /// <summary>
    /// Initializes with zero spin count and zero flags and returns 0 on success. On failure it
    /// reads GetLastError and applies the same mapping as HRESULT_FROM_WIN32, so the caller gets an
    /// HRESULT, not a raw Win32 code. The cast treats the wrapper's own address as the OS critical
    /// section.
    /// </summary>
    internal static unsafe int InitCriticalSectionObject(ATL.CComCriticalSection* a)
    {
        int result;
        bool flag = InitCriticalSectionSpin((_RTL_CRITICAL_SECTION*)a, 0u, 0u) != 0;
        if (flag)
        {
            result = 0;
        }
        else
        {
            uint lastError = GetLastError();
            uint num;
            bool flag2 = (int)lastError <= 0;
            if (flag2)
            {
                num = lastError;
            }
            else
            {
                num = ((lastError & 65535) | 2147942400u);
            }
            result = (int)num;
        }
        return result;
    }

    /// <summary>
    /// Deletes the OS critical section and reports success without checking anything. Pair it with
    /// a successful InitCriticalSectionObject on the same object.
    /// </summary>
    internal static unsafe int TermCriticalSectionObject(ATL.CComCriticalSection* a)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
        return 0;
    }

    /// <summary>
    /// A null BSTR yields null. Otherwise a new string is allocated from the source bytes, with the
    /// length taken from SysStringByteLen. The copy therefore follows the stored byte length rather
    /// than stopping at an embedded zero, and the returned string belongs to the caller.
    /// </summary>
    internal static unsafe char* CopyBstr(ComBstr* a)
    {
        ulong num = (ulong)(*(sbyte**)a);
        bool flag = num == 0;
        char* result;
        if (flag)
        {
            result = null;
        }
        else
        {
            bool flag2 = num != 0;
            if (flag2)
            {
                result = SysAllocStringByteLen(*(sbyte**)a, SysStringByteLen((char*)num));
            }
            else
            {
                result = SysAllocStringByteLen(null, 0u);
            }
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(ComBstr* a)
    {
        return *(sbyte**)a == null;
    }

    /// <summary>
    /// Copies into the wrapper's own address treated as a tagVARIANT, and returns VariantCopy's
    /// HRESULT unchanged.
    /// </summary>
    internal static unsafe int CopyVariant(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)a, pSrc);
    }

    /// <summary>
    /// Stores the manager pointer in the first pointer-sized field of the nil string data.
    /// </summary>
    internal static unsafe void SetNilStringManager(ATL.CNilStringData* a, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**)a = pMgr;
    }

    /// <summary>
    /// Copies the 64-bit span value from span into a and returns a, so assignments can be chained.
    /// Assigning a span to itself leaves it as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* a, ATL.CFileTimeSpan* span)
    {
        *(long*)a = *(long*)span;
        return a;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Copies nothing from dcSrc and just returns a.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* a, CDumpContext* dcSrc)
    {
        return a;
    }

    /// <summary>
    /// Move assignment: a closes the handle it owned, the handle passes from h to a, and h is left
    /// zero so only one wrapper ever owns it.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* AssignHandle(ATL.CHandle* a, ATL.CHandle* h)
    {
        // When a and h are the same wrapper, the handle is not closed. The following lines read
        // it, zero it and write it back, so the wrapper ends up holding its original handle. A
        // zero handle is never passed to CloseHandle.
        if (a != h && *(void**)a != null)
        {
            CloseHandle(*(void**)a);
        }
        // The value is read before h is zeroed because, when a == h, zeroing first would lose the
        // handle.
        void* h2 = *(void**)h;
        *(IntPtr*)h = IntPtr.Zero;
        *(IntPtr*)a = new IntPtr(h2);
        return a;
    }

    /// <summary>
    /// Overwrites the stored value without closing the previous one, so whatever a held before is
    /// no longer tracked by it.
    /// </summary>
    internal static unsafe void AttachHandle(ATL.CHandle* a, void* h)
    {
        *(IntPtr*)a = new IntPtr(h);
    }

    /// <summary>
    /// Returns the stored handle and zeroes the wrapper, which hands ownership to the caller and
    /// leaves the wrapper holding nothing to close.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* a)
    {
        IntPtr result = *(IntPtr*)a;
        *(IntPtr*)a = IntPtr.Zero;
        return result.ToPointer();
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ConstructReleaseFactories(ATL.CAtlReleaseManagedClassFactories* a)
    {
        return a;
    }

    internal static unsafe void RegisterStringMgrCleanup()
    {
        // Registers StringMgrCleanup with _atexit_m so that it runs at module exit.
        _atexit_m((delegate*<void>)(&StringMgrCleanup));
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringMgrInterface(ATL.CAtlStringMgr* a)
    {
        return (ATL.IAtlStringMgr*)a;
    }

    internal static void EmptyInitializer()
    {
    }

    internal static unsafe void DestroyStringMgr(ATL.CAtlStringMgr* a)
    {
    }

    /// <summary>
    /// Constructing this initializer only runs InitStringMgr, the same call that InitStringMgrOnce
    /// and InitStringMgrAgain make.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* ConstructStringMgrInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* a)
    {
        InitStringMgr();
        return a;
    }

    internal static unsafe void InitStringMgrOnce()
    {
        InitStringMgr();
    }

    /// <summary>
    /// Tests MaxValue − tLeft &lt; tRight instead of adding first, so the test itself cannot wrap.
    /// Example: tLeft = MaxValue − 2 with tRight = 3 gives 2 &lt; 3 and fails; with tRight = 2 it
    /// succeeds with exactly MaxValue. The output is written only on success.
    /// </summary>
    internal static unsafe int AddChecked64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        bool flag = ulong.MaxValue - tLeft < tRight;
        int result;
        if (flag)
        {
            result = -2147024362;
        }
        else
        {
            *(long*)ptResult = (long)(tLeft + tRight);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Every TraceCategory constructor below ignores the name, leaves the object's memory as it was
    /// and returns a unchanged.
    /// </summary>
    internal static unsafe ATL.TraceCategory01* ConstructTraceCategory01(ATL.TraceCategory01* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory02* ConstructTraceCategory02(ATL.TraceCategory02* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory03* ConstructTraceCategory03(ATL.TraceCategory03* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory04* ConstructTraceCategory04(ATL.TraceCategory04* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory05* ConstructTraceCategory05(ATL.TraceCategory05* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory06* ConstructTraceCategory06(ATL.TraceCategory06* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory07* ConstructTraceCategory07(ATL.TraceCategory07* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory08* ConstructTraceCategory08(ATL.TraceCategory08* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory09* ConstructTraceCategory09(ATL.TraceCategory09* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory10* ConstructTraceCategory10(ATL.TraceCategory10* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory11* ConstructTraceCategory11(ATL.TraceCategory11* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory12* ConstructTraceCategory12(ATL.TraceCategory12* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory13* ConstructTraceCategory13(ATL.TraceCategory13* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory14* ConstructTraceCategory14(ATL.TraceCategory14* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory15* ConstructTraceCategory15(ATL.TraceCategory15* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory16* ConstructTraceCategory16(ATL.TraceCategory16* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory17* ConstructTraceCategory17(ATL.TraceCategory17* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory18* ConstructTraceCategory18(ATL.TraceCategory18* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory19* ConstructTraceCategory19(ATL.TraceCategory19* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory20* ConstructTraceCategory20(ATL.TraceCategory20* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory21* ConstructTraceCategory21(ATL.TraceCategory21* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory22* ConstructTraceCategory22(ATL.TraceCategory22* a, sbyte* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.TraceCategory23* ConstructTraceCategory23(ATL.TraceCategory23* a, sbyte* pszCategoryName)
    {
        return a;
    }

    /// <summary>
    /// A zero left operand is handled first, writing 0 and succeeding, because the overflow test
    /// divides by tLeft. Otherwise MaxValue / tLeft &lt; tRight catches products that do not fit.
    /// With tLeft = 2^32 the quotient is 2^32 − 1, so tRight = 2^32 fails and tRight = 2^32 − 1
    /// succeeds.
    /// </summary>
    internal static unsafe int MultiplyChecked64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        bool flag = tLeft == 0u;
        int result;
        if (flag)
        {
            *(long*)ptResult = 0L;
            result = 0;
        }
        else
        {
            bool flag2 = ulong.MaxValue / tLeft < tRight;
            if (flag2)
            {
                result = -2147024362;
            }
            else
            {
                *(long*)ptResult = (long)(tLeft * tRight);
                result = 0;
            }
        }
        return result;
    }

    internal static unsafe int AddCheckedInt32(int* ptResult, int tLeft, int tRight)
    {
        // The subtraction is done in long because int.MaxValue − tLeft leaves the int range when
        // tLeft is negative. Example: tLeft = 2,000,000,000 and tRight = 200,000,000 give
        // 147,483,647 < 200,000,000, so it fails and *ptResult is not written.
        bool flag = (long)int.MaxValue - tLeft < tRight;
        int result;
        if (flag)
        {
            result = -2147024362;
        }
        else
        {
            *ptResult = tLeft + tRight;
            result = 0;
        }
        return result;
    }

    internal static unsafe void ReleaseSimpleString(ATL.SimpleStringHolder* a)
    {
        ReleaseSimpleStringData(a);
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign; the mask is only correct when nAlign is a power
    /// of two. Example: n = 13 with nAlign = 8 gives (13 + 7) &amp; ~7 = 16. An n of 16 stays 16,
    /// and nAlign = 1 returns n itself.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return n + (int)nAlign - 1 & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Uses the same wrap-free test as AddChecked64, on 32-bit values. Example: tLeft =
    /// 4,294,967,290 with tRight = 6 fails, because 4,294,967,295 − 4,294,967,290 = 5 and 5 &lt; 6.
    /// </summary>
    internal static unsafe int AddChecked32(uint* ptResult, uint tLeft, uint tRight)
    {
        bool flag = uint.MaxValue - tLeft < tRight;
        int result;
        if (flag)
        {
            result = -2147024362;
        }
        else
        {
            *(int*)ptResult = (int)(tLeft + tRight);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// This placement form allocates nothing: it ignores the size and returns the given address.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// The checks run in a fixed order. A zero source size succeeds before any pointer is examined,
    /// so null pointers are accepted when nothing moves. Next, a null destination, a null source,
    /// or a destination smaller than the source each set errno to the returned code, call
    /// _invalid_parameter_noinfo and return. Only after every check passes does memmove run, which
    /// copes with overlapping ranges.
    /// </summary>
    internal static unsafe int MemMoveChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        bool flag = _SourceSize == 0;
        int result;
        if (flag)
        {
            result = 0;
        }
        else
        {
            bool flag2 = _Destination == null;
            if (flag2)
            {
                *_errno() = 22;
                _invalid_parameter_noinfo();
                result = 22;
            }
            else
            {
                bool flag3 = _Source == null;
                if (flag3)
                {
                    *_errno() = 22;
                    _invalid_parameter_noinfo();
                    result = 22;
                }
                else
                {
                    bool flag4 = _DestinationSize < _SourceSize;
                    if (flag4)
                    {
                        *_errno() = 34;
                        _invalid_parameter_noinfo();
                        result = 34;
                    }
                    else
                    {
                        memmove(_Destination, _Source, _SourceSize);
                        result = 0;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns 0 and 80 unchanged and sends 12 to AfxThrowMemoryException. Codes 22 and 34, and
    /// every value not listed, go to AfxThrowInvalidArgException. If a throw helper returns, the
    /// error code is still returned.
    /// </summary>
    internal static int AfxCrtErrorCheck(int error)
    {
        switch (error)
        {
            case 0:
            case 80:
                return error;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            case 12:
                AfxThrowMemoryException();
                return error;
            default:
                AfxThrowInvalidArgException();
                break;
        }
        return error;
    }

    /// <summary>
    /// Calls MemCopyChecked and inlines the same code-to-exception mapping as AfxCrtErrorCheck. It
    /// returns nothing, so success is silent and a failure surfaces only as an exception.
    /// </summary>
    internal static unsafe void CopyMemoryChecked(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        int num = MemCopyChecked(_S1, _S1max, _S2, _N);
        switch (num)
        {
            case 0:
            case 80:
                return;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            case 12:
                AfxThrowMemoryException();
                return;
            default:
                AfxThrowInvalidArgException();
                break;
        }
    }

    /// <summary>
    /// Works like CopyMemoryChecked but over MemMoveChecked. A size-0 request returns quietly, and
    /// an undersized destination, which yields code 34, ends in AfxThrowInvalidArgException.
    /// </summary>
    internal static unsafe void MoveMemoryChecked(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        int num = MemMoveChecked(_S1, _S1max, _S2, _N);
        switch (num)
        {
            case 0:
            case 80:
                return;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            case 12:
                AfxThrowMemoryException();
                return;
            default:
                AfxThrowInvalidArgException();
                break;
        }
    }

    /// <summary>
    /// Constructing, destroying, serializing, validating and dumping a CObject through these hooks
    /// does nothing beyond returning a where a result is expected.
    /// </summary>
    internal static unsafe CObject* ConstructObject(CObject* a)
    {
        return a;
    }

    internal static unsafe void DestroyObject(CObject* a)
    {
    }

    internal static unsafe void SerializeObject(CObject* a, CArchive* ar)
    {
    }

    internal static unsafe void DeleteObjectMemory(void* p)
    {
        delete(p);
    }

    internal static unsafe void* AllocateObjectMemory(ulong nSize)
    {
        return @new(nSize);
    }

    internal static unsafe void AssertObjectValid(CObject* a)
    {
    }

    internal static unsafe void DumpObject(CObject* a, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Any short read raises an archive exception with cause 3 and a null second argument. A read
    /// that returns exactly nCount passes, including 0 bytes when nCount is 0.
    /// </summary>
    internal static unsafe void ReadArchiveExact(CArchive* a, void* lpBuf, uint nCount)
    {
        bool flag = ReadArchiveBytes(a, lpBuf, nCount) != nCount;
        if (flag)
        {
            AfxThrowArchiveException(3, null);
        }
    }

    internal static unsafe void RegisterArchiveCleanup()
    {
        _atexit_m((delegate*<void>)(&ArchiveCleanup));
    }

    internal static unsafe void InitStringMgrAgain()
    {
        InitStringMgr();
    }

    /// <summary>
    /// Copies src's strings into a through CopyStringArray on the CStringArray view, then returns
    /// a.
    /// </summary>
    internal static unsafe CCopyStringArray* AssignCopyStringArray(CCopyStringArray* a, CCopyStringArray* src)
    {
        CopyStringArray((CStringArray*)a, (CStringArray*)src);
        return a;
    }

    internal static long GetMaxInt64()
    {
        return long.MaxValue;
    }

    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* a)
    {
        __ExceptionPtrDestroy((void*)a);
    }

    /// <summary>
    /// Copies the exception reference from _Rhs into a through __ExceptionPtrCopy and returns a.
    /// DestroyExceptionPtr is the matching release.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* a, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)a, (void*)_Rhs);
        return a;
    }

    internal static unsafe void ConstructContainerBase0(std._Container_base0* a)
    {
    }

    internal static unsafe void CopyContainerBase0(std._Container_base0* a, std._Container_base0* A_0)
    {
    }

    /// <summary>
    /// Ignores the source and zeroes the first 8 bytes of a, so an assigned container ends up with
    /// that field cleared instead of sharing the source's value.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Container_base12* ResetContainerBase12(std._Container_base12* a, std._Container_base12* A_0)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// Copies the parent's first 8-byte field into the iterator. With a null parent, the iterator
    /// keeps whatever it held.
    /// </summary>
    internal static unsafe void AdoptParentContainer(std._Iterator_base12* a, std._Container_base12* _Parent)
    {
        bool flag = _Parent != null;
        if (flag)
        {
            *(long*)a = *(long*)_Parent;
        }
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    internal static ulong IdentityLength(ulong _Len)
    {
        return _Len;
    }

    [SpecialName]
    internal static unsafe std.EmptyTag* IdentityUnPointer(std.EmptyTag* a, std.EmptyTag* A_0)
    {
        return a;
    }

    /// <summary>
    /// These destroy wrappers treat the handle's address as the underlying data object and call
    /// that type's destroy routine on it.
    /// </summary>
    internal static unsafe void DestroyElementListHandle(ElementListHandle* a)
    {
        DestroyElementList((ElementList*)a);
    }

    internal static unsafe void DestroyZwHandleOwner(ZwHandleOwner* a)
    {
        DestroyZwHandle((ZwHandle*)a);
    }

    internal static unsafe void DestroyUtHandle(UtHandle* a)
    {
        DestroyUtData((UtData*)a);
    }

    internal static unsafe void DestroyUuHandle(UuHandle* a)
    {
        DestroyUuData((UuData*)a);
    }

    /// <summary>
    /// The SurfaceFilterSetting part at the start of the object is constructed before
    /// InitPsoSetting runs, so the initializer works on a constructed base.
    /// </summary>
    internal static unsafe PSOSetting* ConstructPsoSetting(PSOSetting* a)
    {
        ConstructSurfaceFilterSetting((SurfaceFilterSetting*)a);
        InitPsoSetting(a);
        return a;
    }

    /// <summary>
    /// Returns true only for the two custom kinds; every other value, including one outside the
    /// enum, gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCustomDesignStandard(eDesignStandardType design_type)
    {
        bool result;
        switch (design_type)
        {
            case eDesignStandardType.eDesignStandard_CustomUser:
            case eDesignStandardType.eDesignStandard_CustomCompany:
                result = true;
                break;
            default:
                result = false;
                break;
        }
        return result;
    }

    internal static unsafe void DestroyRecordA(RecordAHandle* a)
    {
        DestroyRecordAData((RecordAData*)a);
    }

    internal static unsafe void DestroyArcPointHandle(ArcPointHandle* a)
    {
        DestroyArcPoint((ArcPoint*)a);
    }

    internal static unsafe void DestroyRecordB(RecordBHandle* a)
    {
        DestroyRecordBData((RecordBData*)a);
    }

    internal static unsafe void DestroyRecordC(RecordCHandle* a)
    {
        DestroyRecordCData((RecordCData*)a);
    }

    /// <summary>
    /// Defers to the generic MultiDocModel lookup and reinterprets the result as the slide type. No
    /// index check is made here.
    /// </summary>
    internal static unsafe SlideMultiDocScenario* GetSlideScenario(SlideMultiDocModel* a, int index)
    {
        return (SlideMultiDocScenario*)GetScenario((MultiDocModel*)a, index);
    }

    internal static unsafe SlideMultiDocModel* GetSlideModel(SlideMultiDocManager* a, int index)
    {
        return (SlideMultiDocModel*)GetModel((MultiDocManager*)a, index);
    }

    /// <summary>
    /// Runs the destructor body first, then frees the 72-byte block only when bit 0 of A_0 is set;
    /// other bits are ignored. The return value is a in both cases, so after a freeing call it must
    /// not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteSlideModelerZip(CSlideModelerZip* a, uint A_0)
    {
        DestroySlideModelerZip(a);
        bool flag = (A_0 & 1u) > 0u;
        if (flag)
        {
            delete(a, 72uL);
        }
        return a;
    }

    internal static unsafe void DestroyDesignStandard(CDesignStandard* a)
    {
        // Only the string handle at the start of the object is released.
        ReleaseStringHandle((ElementBase*)a);
    }

    internal static unsafe void DestroyRecordD(RecordDHandle* a)
    {
        DestroyRecordDData((RecordDData*)a);
    }

    internal static unsafe void DestroyRecordE(RecordEHandle* a)
    {
        DestroyRecordEData((RecordEData*)a);
    }

    /// <summary>
    /// Reads the vector's first word as the element base and adds _Pos × 936 to it. Example: _Pos =
    /// 2 gives base + 1,872. No bounds check is made, so _Pos must be below the vector's current
    /// size.
    /// </summary>
    internal static unsafe SL_ANCHORMAT* AnchorMatAt(std.AnchorMatVector* a, ulong _Pos)
    {
        return (SL_ANCHORMAT*)(*(byte**)a + _Pos * 936uL);
    }

    internal static unsafe void AnchorMatPushBack(std.AnchorMatVector* a, SL_ANCHORMAT* _Val)
    {
        AnchorMatEmplaceBack(a, _Val);
    }

    internal static unsafe void DestroyAnchorMatVector(std.AnchorMatVector* a)
    {
        AnchorMatTidy(a);
    }

    /// <summary>
    /// Uses the same indexing as AnchorMatAt with a 1,216-byte stride; _Pos = 3 lands at base +
    /// 3,648.
    /// </summary>
    internal static unsafe SL_MATPROP* MatPropAt(std.MatPropVector* a, ulong _Pos)
    {
        return (SL_MATPROP*)(*(byte**)a + _Pos * 1216uL);
    }

    internal static unsafe void MatPropPushBack(std.MatPropVector* a, SL_MATPROP* _Val)
    {
        MatPropEmplaceBack(a, _Val);
    }

    internal static unsafe void DestroyMatPropVector(std.MatPropVector* a)
    {
        MatPropTidy(a);
    }

    /// <summary>
    /// Follows the same base-plus-stride pattern with 64-byte elements. The accessors below use
    /// strides of 16 for factors and points, 72 for joints, 24 for TripleWord entries and 4 for
    /// ints.
    /// </summary>
    internal static unsafe SL_GenAnisoStrength* StrengthAt(StrengthRange* a, ulong _Pos)
    {
        return (SL_GenAnisoStrength*)(*(byte**)a + _Pos * 64uL);
    }

    internal static unsafe SL_SHANSEPfactors* FactorAt(FactorRange* a, ulong _Pos)
    {
        return (SL_SHANSEPfactors*)(*(byte**)a + _Pos * 16uL);
    }

    internal static unsafe void DestroyFactorVector(FactorRange* a)
    {
        FactorTidy(a);
    }

    /// <summary>
    /// Assigns through AssignRecordAData on the reinterpreted pointers and returns a. The
    /// ZwHandleOwner and ArcPointHandle assignments below follow the same pattern.
    /// </summary>
    internal static unsafe RecordAHandle* AssignRecordA(RecordAHandle* a, RecordAHandle* src)
    {
        AssignRecordAData((RecordAData*)a, (RecordAData*)src);
        return a;
    }

    internal static unsafe SL_GenAnisoJoint* JointAt(JointRange* a, ulong _Pos)
    {
        return (SL_GenAnisoJoint*)(*(byte**)a + _Pos * 72uL);
    }

    internal static unsafe void DestroyJointVector(JointRange* a)
    {
        JointTidy(a);
    }

    /// <summary>
    /// Each 24-byte entry is a PointerTarget, the same type that IntAt and DestroyIntVector take.
    /// Element j of entry i is therefore reached as IntAt(TripleWordAt(block, i), j).
    /// </summary>
    internal static unsafe PointerTarget* TripleWordAt(TripleWordBlock* a, ulong _Pos)
    {
        return (PointerTarget*)(*(byte**)a + _Pos * 24uL);
    }

    internal static unsafe void DestroyTripleWordBlock(TripleWordBlock* a)
    {
        TripleWordTidy(a);
    }

    internal static unsafe int* IntAt(PointerTarget* a, ulong _Pos)
    {
        return (int*)(*(byte**)a + _Pos * 4uL);
    }

    internal static unsafe void DestroyIntVector(PointerTarget* a)
    {
        IntTidy(a);
    }

    internal static unsafe void DestroyDoubleVector(DoubleCursor* a)
    {
        DoubleTidy(a);
    }

    internal static unsafe DPoint* PointAt(ContainerBase* a, ulong _Pos)
    {
        return (DPoint*)(*(byte**)a + _Pos * 16uL);
    }

    internal static unsafe void PointPushBack(ContainerBase* a, DPoint* _Val)
    {
        PointEmplaceBack(a, _Val);
    }

    internal static unsafe void PointPushBackMove(ContainerBase* a, DPoint* _Val)
    {
        PointEmplaceBackMove(a, _Val);
    }

    internal static unsafe void DestroyPointVector(ContainerBase* a)
    {
        PointTidy(a);
    }

    internal static unsafe ZwHandleOwner* AssignZwHandleOwner(ZwHandleOwner* a, ZwHandleOwner* src)
    {
        AssignZwHandle((ZwHandle*)a, (ZwHandle*)src);
        return a;
    }

    internal static unsafe ArcPointHandle* AssignArcPointHandle(ArcPointHandle* a, ArcPointHandle* src)
    {
        AssignArcPoint((ArcPoint*)a, (ArcPoint*)src);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(ElementBase* str1, sbyte* psz2)
    {
        return CompareNarrowStrings(str1, psz2) == 0;
    }

    /// <summary>
    /// Takes str2's character buffer and reuses the narrow comparison, so both overloads treat a
    /// result of 0 from CompareNarrowStrings as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(ElementBase* str1, ElementBase* str2)
    {
        return CompareNarrowStrings(str1, (sbyte*)GetBufferPointer((ATL.CharBufferHolder*)str2)) == 0;
    }

    /// <summary>
    /// Each Record24Slot accessor reinterprets the record's address as its first field. That is why
    /// the First, GetAllocator and GetVal variants return the same address under different types.
    /// </summary>
    internal static unsafe SL_ANCHORMAT** AnchorMatFirst(Record24Slot069* a)
    {
        return (SL_ANCHORMAT**)a;
    }

    internal static unsafe std.AnchorMatAllocator* AnchorMatGetAllocator(Record24Slot069* a)
    {
        return (std.AnchorMatAllocator*)a;
    }

    /// <summary>
    /// Every OrphanAll, OrphanRange and AdoptAllocator method here is empty, as are the
    /// destroy-range methods for factors, ints, doubles and points, so calling them has no effect.
    /// </summary>
    internal static unsafe void AnchorMatOrphanAll(Record24Slot069* a)
    {
    }

    internal static unsafe SL_MATPROP** MatPropFirst(Record24Slot072* a)
    {
        return (SL_MATPROP**)a;
    }

    internal static unsafe std.MatPropAllocator* MatPropGetAllocator(Record24Slot072* a)
    {
        return (std.MatPropAllocator*)a;
    }

    internal static unsafe void MatPropOrphanAll(Record24Slot072* a)
    {
    }

    internal static unsafe MultiDocModel*** ModelPtrFirst(Record24Slot062* a)
    {
        return (MultiDocModel***)a;
    }

    internal static unsafe MultiDocScenario*** ScenarioPtrFirst(Record24Slot063* a)
    {
        return (MultiDocScenario***)a;
    }

    internal static unsafe void AnchorMatOrphanRange(std.AnchorMatVector* a, SL_ANCHORMAT* A_0, SL_ANCHORMAT* A_1)
    {
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) through DestroyAnchorMatElements, passing the
    /// vector's address as the allocator pointer.
    /// </summary>
    internal static unsafe void AnchorMatDestroyRange(std.AnchorMatVector* a, SL_ANCHORMAT* _First, SL_ANCHORMAT* _Last)
    {
        DestroyAnchorMatElements(_First, _Last, (std.AnchorMatAllocator*)a);
    }

    /// <summary>
    /// Equals ulong.MaxValue / 936 rounded down: 936 × 19,708,059,907,809,350 =
    /// 18,446,744,073,709,551,600, which is 15 short of MaxValue. It is the largest count whose
    /// byte size fits in 64 bits, and AllocateAnchorMats uses the same bound.
    /// </summary>
    internal static unsafe ulong AnchorMatMaxSize(std.AnchorMatVector* a)
    {
        return 19708059907809350uL;
    }

    internal static unsafe void MatPropOrphanRange(std.MatPropVector* a, SL_MATPROP* A_0, SL_MATPROP* A_1)
    {
    }

    internal static unsafe void MatPropDestroyRange(std.MatPropVector* a, SL_MATPROP* _First, SL_MATPROP* _Last)
    {
        DestroyMatPropElements(_First, _Last, (std.MatPropAllocator*)a);
    }

    internal static unsafe ulong MatPropMaxSize(std.MatPropVector* a)
    {
        // Equals ulong.MaxValue / 1,216 rounded down, using the element size that MatPropAt uses;
        // 1,216 times this value is 1,023 below MaxValue.
        return 15170019797458512uL;
    }

    internal static unsafe SL_GenAnisoStrength** StrengthFirst(Record24Slot071* a)
    {
        return (SL_GenAnisoStrength**)a;
    }

    /// <summary>
    /// Copies nothing from _Al and returns a; the joint and int allocator copies below behave the
    /// same way.
    /// </summary>
    internal static unsafe std.FactorAllocator* CopyFactorAllocator(std.FactorAllocator* a, std.FactorAllocator* _Al)
    {
        return a;
    }

    internal static unsafe SL_SHANSEPfactors** FactorFirst(Record24Slot074* a)
    {
        return (SL_SHANSEPfactors**)a;
    }

    internal static unsafe SL_SHANSEPfactors** FactorFirstConst(Record24Slot074* a)
    {
        return (SL_SHANSEPfactors**)a;
    }

    internal static unsafe std.FactorAllocator* FactorGetAllocator(Record24Slot074* a)
    {
        return (std.FactorAllocator*)a;
    }

    internal static unsafe void FactorOrphanAll(Record24Slot074* a)
    {
    }

    internal static unsafe void FactorAdoptAllocator(Record24Slot074* a, std.FactorAllocator* _Al)
    {
    }

    internal static unsafe void FactorDestroyRange(FactorRange* a, SL_SHANSEPfactors* _First, SL_SHANSEPfactors* _Last)
    {
    }

    internal static unsafe AllocatorArg* CopyJointAllocator(AllocatorArg* a, AllocatorArg* _Al)
    {
        return a;
    }

    internal static unsafe SL_GenAnisoJoint** JointFirst(Record24Slot070* a)
    {
        return (SL_GenAnisoJoint**)a;
    }

    internal static unsafe SL_GenAnisoJoint** JointFirstConst(Record24Slot070* a)
    {
        return (SL_GenAnisoJoint**)a;
    }

    internal static unsafe AllocatorArg* JointGetAllocator(Record24Slot070* a)
    {
        return (AllocatorArg*)a;
    }

    internal static unsafe AllocatorArg* JointGetAllocatorConst(Record24Slot070* a)
    {
        return (AllocatorArg*)a;
    }

    internal static unsafe void JointOrphanAll(Record24Slot070* a)
    {
    }

    internal static unsafe void JointDestroyRange(JointRange* a, SL_GenAnisoJoint* _First, SL_GenAnisoJoint* _Last)
    {
        DestroyJointElements(_First, _Last, (AllocatorArg*)a);
    }

    internal static unsafe PointerTarget** IntVectorFirst(Record24Slot095* a)
    {
        return (PointerTarget**)a;
    }

    internal static unsafe PointerTarget** IntVectorFirstConst(Record24Slot095* a)
    {
        return (PointerTarget**)a;
    }

    internal static unsafe double** DoubleFirst(Record24Slot080* a)
    {
        return (double**)a;
    }

    internal static unsafe double** DoubleFirstConst(Record24Slot080* a)
    {
        return (double**)a;
    }

    internal static unsafe DoubleCopier* DoubleGetAllocator(Record24Slot080* a)
    {
        return (DoubleCopier*)a;
    }

    internal static unsafe void DoubleOrphanAll(Record24Slot080* a)
    {
    }

    internal static unsafe void DoubleAdoptAllocator(Record24Slot080* a, DoubleCopier* _Al)
    {
    }

    internal static unsafe DPoint** PointFirst(Record24Slot056* a)
    {
        return (DPoint**)a;
    }

    internal static unsafe DPoint** PointFirstConst(Record24Slot056* a)
    {
        return (DPoint**)a;
    }

    internal static unsafe std.PointAllocator* PointGetAllocator(Record24Slot056* a)
    {
        return (std.PointAllocator*)a;
    }

    internal static unsafe std.PointAllocator* PointGetAllocatorConst(Record24Slot056* a)
    {
        return (std.PointAllocator*)a;
    }

    internal static unsafe void PointOrphanAll(Record24Slot056* a)
    {
    }

    internal static unsafe void PointAdoptAllocator(Record24Slot056* a, std.PointAllocator* _Al)
    {
    }

    internal static unsafe PassXr* CopyIntAllocator(PassXr* a, PassXr* _Al)
    {
        return a;
    }

    internal static unsafe int** IntFirst(Record24Slot081* a)
    {
        return (int**)a;
    }

    internal static unsafe int** IntFirstConst(Record24Slot081* a)
    {
        return (int**)a;
    }

    internal static unsafe PassXr* IntGetAllocator(Record24Slot081* a)
    {
        return (PassXr*)a;
    }

    internal static unsafe void IntOrphanAll(Record24Slot081* a)
    {
    }

    internal static unsafe void IntAdoptAllocator(Record24Slot081* a, PassXr* _Al)
    {
    }

    internal static unsafe void IntDestroyRange(PointerTarget* a, int* _First, int* _Last)
    {
    }

    internal static unsafe void DoubleDestroyRange(DoubleCursor* a, double* _First, double* _Last)
    {
    }

    internal static unsafe void PointOrphanRange(ContainerBase* a, DPoint* A_0, DPoint* A_1)
    {
    }

    internal static unsafe void PointDestroyRange(ContainerBase* a, DPoint* _First, DPoint* _Last)
    {
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static unsafe std.AnchorMatAllocator* AnchorMatPairAllocator(std.AnchorMatPair* a)
    {
        return (std.AnchorMatAllocator*)a;
    }

    internal static unsafe ulong AnchorMatAllocatorMaxSize(std.AnchorMatAllocator* A_0)
    {
        return 19708059907809350uL;
    }

    internal static unsafe SL_ANCHORMAT** AnchorMatFirstConst(Record24Slot069* a)
    {
        return (SL_ANCHORMAT**)a;
    }

    internal static unsafe std.AnchorMatVal* AnchorMatGetVal(Record24Slot069* a)
    {
        return (std.AnchorMatVal*)a;
    }

    internal static unsafe std.AnchorMatAllocator* AnchorMatGetAllocatorConst(Record24Slot069* a)
    {
        return (std.AnchorMatAllocator*)a;
    }

    internal static unsafe std.MatPropAllocator* MatPropPairAllocator(std.MatPropPair* a)
    {
        return (std.MatPropAllocator*)a;
    }

    internal static unsafe ulong MatPropAllocatorMaxSize(std.MatPropAllocator* A_0)
    {
        return 15170019797458512uL;
    }

    internal static unsafe SL_MATPROP** MatPropFirstConst(Record24Slot072* a)
    {
        return (SL_MATPROP**)a;
    }

    internal static unsafe std.MatPropVal* MatPropGetVal(Record24Slot072* a)
    {
        return (std.MatPropVal*)a;
    }

    internal static unsafe std.MatPropAllocator* MatPropGetAllocatorConst(Record24Slot072* a)
    {
        return (std.MatPropAllocator*)a;
    }

    internal static unsafe std.ModelPtrVal* ModelPtrGetVal(Record24Slot062* a)
    {
        return (std.ModelPtrVal*)a;
    }

    internal static unsafe std.ScenarioPtrVal* ScenarioPtrGetVal(Record24Slot063* a)
    {
        return (std.ScenarioPtrVal*)a;
    }

    /// <summary>
    /// Moves [_First, _Last) to _Dest through MoveAnchorMatElements, using the vector's address as
    /// the allocator pointer.
    /// </summary>
    internal static unsafe void AnchorMatMoveRange(std.AnchorMatVector* a, SL_ANCHORMAT* _First, SL_ANCHORMAT* _Last, SL_ANCHORMAT* _Dest)
    {
        MoveAnchorMatElements(_First, _Last, _Dest, (std.AnchorMatAllocator*)a);
    }

    internal static unsafe SL_ANCHORMAT* AllocateAnchorMats(std.AnchorMatAllocator* a, ulong _Count)
    {
        ulong num = _Count * 936uL;
        bool flag = 19708059907809350uL < _Count;
        if (flag)
        {
            num = ulong.MaxValue;
        }
        bool flag2 = num >= 4096uL;
        void* where;
        if (flag2)
        {
            where = AllocateAligned(num);
        }
        else
        {
            bool flag3 = num != 0uL;
            if (flag3)
            {
                where = @new(num);
            }
            else
            {
                where = null;
            }
        }
        return (SL_ANCHORMAT*)where;
    }

    internal static unsafe void MatPropMoveRange(std.MatPropVector* a, SL_MATPROP* _First, SL_MATPROP* _Last, SL_MATPROP* _Dest)
    {
        MoveMatPropElements(_First, _Last, _Dest, (std.MatPropAllocator*)a);
    }

    internal static unsafe SL_MATPROP* AllocateMatProps(std.MatPropAllocator* a, ulong _Count)
    {
        ulong num = _Count * 1216uL;
        bool flag = 15170019797458512uL < _Count;
        if (flag)
        {
            num = ulong.MaxValue;
        }
        bool flag2 = num >= 4096uL;
        void* where;
        if (flag2)
        {
            where = AllocateAligned(num);
        }
        else
        {
            bool flag3 = num != 0uL;
            if (flag3)
            {
                where = @new(num);
            }
            else
            {
                where = null;
            }
        }
        return (SL_MATPROP*)where;
    }

    internal static unsafe ItemView* StrengthGetView(Record24Slot071* a)
    {
        return (ItemView*)a;
    }

    internal static unsafe std.FactorAllocator* FactorPairAllocator(std.FactorPair* a)
    {
        return (std.FactorAllocator*)a;
    }

    internal static unsafe std.FactorVal* FactorGetVal(Record24Slot074* a)
    {
        return (std.FactorVal*)a;
    }

    internal static unsafe std.FactorVal* FactorGetValConst(Record24Slot074* a)
    {
        return (std.FactorVal*)a;
    }

    internal static unsafe std.FactorAllocator* FactorGetAllocatorConst(Record24Slot074* a)
    {
        return (std.FactorAllocator*)a;
    }

    internal static unsafe ulong FactorMaxSize(FactorRange* a)
    {
        // Equals 2^60 − 1, which is ulong.MaxValue / 16, so AllocateFactors cannot wrap its
        // multiplication for counts at or below it.
        return 1152921504606846975uL;
    }

    internal static unsafe SL_SHANSEPfactors* AllocateFactors(std.FactorAllocator* a, ulong _Count)
    {
        ulong num = _Count * 16uL;
        bool flag = 1152921504606846975uL < _Count;
        if (flag)
        {
            num = ulong.MaxValue;
        }
        bool flag2 = num >= 4096uL;
        void* where;
        if (flag2)
        {
            where = AllocateAligned(num);
        }
        else
        {
            bool flag3 = num != 0uL;
            if (flag3)
            {
                where = @new(num);
            }
            else
            {
                where = null;
            }
        }
        return (SL_SHANSEPfactors*)where;
    }

    internal static unsafe AllocatorArg* JointPairAllocator(std.JointPair* a)
    {
        return (AllocatorArg*)a;
    }

    internal static unsafe AllocatorArg* JointPairAllocatorConst(std.JointPair* a)
    {
        return (AllocatorArg*)a;
    }

    internal static unsafe std.JointVal* JointGetVal(Record24Slot070* a)
    {
        return (std.JointVal*)a;
    }

    internal static unsafe std.JointVal* JointGetValConst(Record24Slot070* a)
    {
        return (std.JointVal*)a;
    }

    internal static unsafe ulong JointMaxSize(JointRange* a)
    {
        // Equals ulong.MaxValue / 72 rounded down, matching JointAt's stride.
        return 256204778801521550uL;
    }

    internal static unsafe SL_GenAnisoJoint* AllocateJoints(AllocatorArg* a, ulong _Count)
    {
        ulong num = _Count * 72uL;
        bool flag = 256204778801521550uL < _Count;
        if (flag)
        {
            num = ulong.MaxValue;
        }
        bool flag2 = num >= 4096uL;
        void* where;
        if (flag2)
        {
            where = AllocateAligned(num);
        }
        else
        {
            bool flag3 = num != 0uL;
            if (flag3)
            {
                where = @new(num);
            }
            else
            {
                where = null;
            }
        }
        return (SL_GenAnisoJoint*)where;
    }

    internal static unsafe std.IntVectorVal* IntVectorGetVal(Record24Slot095* a)
    {
        return (std.IntVectorVal*)a;
    }

    internal static unsafe std.IntVectorVal* IntVectorGetValConst(Record24Slot095* a)
    {
        return (std.IntVectorVal*)a;
    }

    internal static unsafe std.IntVectorAllocator* IntVectorGetAllocator(Record24Slot095* a)
    {
        return (std.IntVectorAllocator*)a;
    }

    internal static unsafe void IntVectorOrphanAll(Record24Slot095* a)
    {
    }

    /// <summary>
    /// Destroys each 24-byte entry in [_First, _Last) through DestroyIntVectorElements, using the
    /// block's address as the allocator pointer.
    /// </summary>
    internal static unsafe void TripleWordDestroyRange(TripleWordBlock* a, PointerTarget* _First, PointerTarget* _Last)
    {
        DestroyIntVectorElements(_First, _Last, (std.IntVectorAllocator*)a);
    }

    internal static unsafe DoubleCopier* DoublePairAllocator(std.DoublePair* a)
    {
        return (DoubleCopier*)a;
    }

    internal static unsafe std.DoubleVal* DoubleGetVal(Record24Slot080* a)
    {
        return (std.DoubleVal*)a;
    }

    internal static unsafe std.DoubleVal* DoubleGetValConst(Record24Slot080* a)
    {
        return (std.DoubleVal*)a;
    }

    internal static unsafe DoubleCopier* DoubleGetAllocatorConst(Record24Slot080* a)
    {
        return (DoubleCopier*)a;
    }

    internal static unsafe std.PointAllocator* PointPairAllocator(std.PointPair* a)
    {
        return (std.PointAllocator*)a;
    }

    internal static unsafe std.PointAllocator* PointPairAllocatorConst(std.PointPair* a)
    {
        return (std.PointAllocator*)a;
    }

    internal static unsafe std.PointVal* PointGetVal(Record24Slot056* a)
    {
        return (std.PointVal*)a;
    }

    internal static unsafe std.PointVal* PointGetValConst(Record24Slot056* a)
    {
        return (std.PointVal*)a;
    }

    internal static unsafe PassXr* IntPairAllocator(std.IntPair* a)
    {
        return (PassXr*)a;
    }

    internal static unsafe std.IntVal* IntGetVal(Record24Slot081* a)
    {
        return (std.IntVal*)a;
    }

    internal static unsafe std.IntVal* IntGetValConst(Record24Slot081* a)
    {
        return (std.IntVal*)a;
    }

    internal static unsafe PassXr* IntGetAllocatorConst(Record24Slot081* a)
    {
        return (PassXr*)a;
    }

    internal static unsafe ulong IntMaxSize(PointerTarget* a)
    {
        // Equals 2^62 − 1, which is ulong.MaxValue / 4.
        return 4611686018427387903uL;
    }

    internal static unsafe int* AllocateInts(PassXr* a, ulong _Count)
    {
        ulong num = _Count * 4uL;
        bool flag = 4611686018427387903uL < _Count;
        if (flag)
        {
            num = ulong.MaxValue;
        }
        bool flag2 = num >= 4096uL;
        void* where;
        if (flag2)
        {
            where = AllocateAligned(num);
        }
        else
        {
            bool flag3 = num != 0uL;
            if (flag3)
            {
                where = @new(num);
            }
            else
            {
                where = null;
            }
        }
        return (int*)where;
    }

    internal static unsafe std.AnchorMatVal* AnchorMatPairVal(std.AnchorMatPair* a)
    {
        return (std.AnchorMatVal*)a;
    }

    internal static unsafe std.AnchorMatAllocator* AnchorMatPairAllocatorConst(std.AnchorMatPair* a)
    {
        return (std.AnchorMatAllocator*)a;
    }

    internal static unsafe std.AnchorMatVal* AnchorMatGetValConst(Record24Slot069* a)
    {
        return (std.AnchorMatVal*)a;
    }

    internal static unsafe std.MatPropVal* MatPropPairVal(std.MatPropPair* a)
    {
        return (std.MatPropVal*)a;
    }

    internal static unsafe std.MatPropAllocator* MatPropPairAllocatorConst(std.MatPropPair* a)
    {
        return (std.MatPropAllocator*)a;
    }

    internal static unsafe std.MatPropVal* MatPropGetValConst(Record24Slot072* a)
    {
        return (std.MatPropVal*)a;
    }

    internal static unsafe std.ModelPtrVal* ModelPtrPairVal(std.ModelPtrPair* a)
    {
        return (std.ModelPtrVal*)a;
    }

    internal static unsafe std.ScenarioPtrVal* ScenarioPtrPairVal(std.ScenarioPtrPair* a)
    {
        return (std.ScenarioPtrVal*)a;
    }

    /// <summary>
    /// The CopyTag argument is ignored, so this behaves the same as AnchorMatMoveRange.
    /// </summary>
    internal static unsafe void AnchorMatMoveRangeTagged(std.AnchorMatVector* a, SL_ANCHORMAT* _First, SL_ANCHORMAT* _Last, SL_ANCHORMAT* _Dest, CopyTag __unnamed003)
    {
        MoveAnchorMatElements(_First, _Last, _Dest, (std.AnchorMatAllocator*)a);
    }
}
