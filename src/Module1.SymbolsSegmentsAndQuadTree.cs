using System;
using System.Runtime.InteropServices;
using CADModel;
using DesignStandards;
using devDept.Eyeshot;
using devDept.Geometry;
using RFCCore;
using Slide3_Model;

internal partial class Module1
{
    /// <summary>
    /// Approximates J0 with a rational function of x squared when |x| is below 8, and with a
    /// cosine/sine form in 8/|x| from 8 upward. Both branches depend only on x squared or |x|, so
    /// the result is the same for x and -x, and statistics is not read. At x = 0 the ratio is
    /// 5.7568490574e10 / 5.7568490411e10, about 1.0000000028.
    /// </summary>
    internal static unsafe double BesselJ0(CStatistics* statistics, double x)
    {
        double fw;
        double ax = Math.Abs(x);

        if (ax < 8.0)
        {
            double w = x * x;
            // Numerator and denominator are both degree-5 polynomials in w, evaluated in nested
            // form from the innermost coefficient outward; changing one coefficient changes that
            // power only.
            fw = (((((77392.33017 - w * 184.9052456) * w - 1.121442418e+07) * w + 6.516196407e+08) * w - 1.3362590354e+10) * w + 5.7568490574e+10) / (((((w + 267.8532712) * w + 59272.64853) * w + 9.494680718e+06) * w + 1.029532985e+09) * w + 5.7568490411e+10);
        }
        else
        {
            double z = 8.0 / ax;
            double w = z * z;
            // xx is |x| shifted by a fixed phase. The cosine is weighted by one polynomial in w,
            // the sine by z times another, and the sum is scaled by a square root that shrinks as
            // |x| grows.
            double xx = ax - 0.785398164;
            fw = (Math.Cos(xx) * ((((w * 2.093887211e-07 - 2.073370639e-06) * w + 2.734510407e-05) * w - 0.001098628627) * w + 1.0) - Math.Sin(xx) * z * ((((7.621095161e-07 - w * 9.34945152e-08) * w - 6.911147651e-06) * w + 0.0001430488765) * w - 0.01562499995)) * Math.Sqrt(0.636619772 / ax);
        }

        return fw;
    }

    /// <summary>
    /// Same two-branch scheme as BesselJ0 with its own coefficient sets, but J1 is odd. The
    /// small-argument ratio is multiplied by x, so J1(0) is exactly 0 and x = -1 and x = 1 give
    /// equal magnitudes of opposite sign; statistics is not read.
    /// </summary>
    internal static unsafe double BesselJ1(CStatistics* statistics, double x)
    {
        double gz;
        double bx = Math.Abs(x);

        if (bx < 8.0)
        {
            double z = x * x;
            gz = (((((15704.4826 - z * 30.16036606) * z - 2.972611439e+06) * z + 2.423968531e+08) * z - 7.895059235e+09) * z + 7.2362614232e+10) * x / (((((z + 376.9991397) * z + 99447.43394) * z + 1.858330474e+07) * z + 2.300535178e+09) * z + 1.44725228442e+11);
        }
        else
        {
            // Large-argument branch mirroring BesselJ0's, with its own phase shift and polynomials
            // in the squared ratio 8/|x|.
            double y = 8.0 / bx;
            double z = y * y;
            double zz = bx - 2.356194491;
            // J1 is odd, so the sign of x is applied to the result computed from bx.
            gz = Math.Sign(x) * (Math.Cos(zz) * ((((2.457520174e-06 - z * 2.40337019e-07) * z - 3.516396496e-05) * z + 0.00183105) * z + 1.0) - Math.Sin(zz) * y * ((((z * 1.05787412e-07 - 8.8228987e-07) * z + 8.449199096e-06) * z - 0.0002002690873) * z + 0.04687499995)) * Math.Sqrt(0.636619772 / bx);
        }

        return gz;
    }

    /// <summary>
    /// Sums the Poisson probabilities P(0) through P(x) for the given mean, building each term in
    /// log space. logTerm starts at -mean, the log of P(0), and each step adds log(mean/s), turning
    /// log P(s-1) into log P(s). For mean 2 and x 1 it adds e^-2 and 2e^-2, about 0.406. A negative
    /// x skips the loop and returns 0, and statistics is not read.
    /// </summary>
    internal static unsafe double PoissonCumulative(CStatistics* statistics, double mean, int x)
    {
        int s;

        double retval = 0.0;
        s = 0;

        if (0 <= x)
        {
            double logTerm = -mean;

            // The test s <= x runs after the increment, so the body runs x + 1 times, once per
            // term from 0 to x. With mean 0 the first term is e^0 = 1 and every later logTerm
            // becomes negative infinity, whose exponential is 0, so the result is 1.
            do
            {
                retval = Math.Exp(logTerm) + retval;
                s = s + 1;
                logTerm = logTerm + Math.Log(mean / s);
            }
            while (s <= x);
        }
        return retval;
    }

    /// <summary>
    /// A change of zero or less is accepted with probability 1; a positive change gets exp(-E_delta
    /// / t_current). For E_delta 1 and t_current 2 that is exp(-0.5), about 0.607. With t_current 0
    /// a positive change divides to infinity and the result is exp of negative infinity, which is
    /// 0.
    /// </summary>
    internal static unsafe double MetropolisAcceptance(CStatistics* statistics, double E_delta, double t_current)
    {
        if (E_delta <= 0.0)
        {
            return 1.0;
        }

        return Math.Exp(-(E_delta / t_current));
    }

    /// <summary>
    /// Writes into result the address held in self's first 8 bytes plus _Offset eight-byte
    /// elements, then returns result. For _Offset 3 the new address is 24 bytes past the base; no
    /// range check is made against the container.
    /// </summary>
    internal static unsafe std.Record8Slot134* AdvancePointer(std.Record24Slot080* self, std.Record8Slot134* result, ulong _Offset)
    {
        *(long*)result = (long)_Offset * 8L + *(long*)self;
        return result;
    }

    /// <summary>
    /// Squares with one multiplication when y is 2; every other exponent follows Math.Pow's rules,
    /// so Power(0, -1) is positive infinity.
    /// </summary>
    internal static double Power(double x, int y)
    {
        if (y == 2)
        {
            return x * x;
        }

        return Math.Pow(x, y);
    }

    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Adapts a cursor-wrapped clippee to the raw form. It reads the double pointer in the cursor's
    /// first 8 bytes only when numclippee is positive and otherwise passes null, so an empty cursor
    /// is never dereferenced.
    /// </summary>
    internal static unsafe int ClipPolygons(BCClipper* self, std.DoubleCursor* clipper, int numclipper, std.DoubleCursor* clippee, int numclippee, std.PointerTarget* numregions, std.ClipRegion** regions, double* bbox_clippeR, double* bbox_clippeE)
    {
        double* clippeeValues = null;

        if (numclippee > 0)
        {
            clippeeValues = *(double**)clippee;
        }

        // Both overloads end in ClipPolygonsCore with every other argument passed through
        // unchanged.
        return ClipPolygonsCore(self, clipper, numclipper, clippeeValues, numclippee, numregions, regions, bbox_clippeR, bbox_clippeE);
    }

    internal static unsafe int ClipPolygons(BCClipper* self, std.DoubleCursor* clipper, int numclipper, double* clippee, int numclippee, std.PointerTarget* numregions, std.ClipRegion** regions, double* bbox_clippeR, double* bbox_clippeE)
    {
        return ClipPolygonsCore(self, clipper, numclipper, clippee, numclippee, numregions, regions, bbox_clippeR, bbox_clippeE);
    }

    /// <summary>
    /// Multiplies by *SF, or by 1e9 when SF is null, and the cast truncates toward zero. At the
    /// default scale 1.5 becomes 1500000000 and 2.0000000007 becomes 2000000000, and only
    /// magnitudes up to about 9.2e9 fit in a long. FromFixedPoint divides by the same scale, so a
    /// round trip needs the same SF on both calls.
    /// </summary>
    internal static unsafe long ToFixedPoint(BCClipper* self, double x, long* SF)
    {
        double scale;

        if (SF == null)
        {
            scale = 1000000000.0;
        }
        else
        {
            scale = *SF;
        }

        return (long)(scale * x);
    }

    /// <summary>
    /// Inverse of ToFixedPoint: at the default scale 1500000000 comes back as 1.5. The division is
    /// in double, so a stored scale of 0 yields infinity or NaN instead of throwing.
    /// </summary>
    internal static unsafe double FromFixedPoint(BCClipper* self, long x, long* SF)
    {
        double scale;

        if (SF == null)
        {
            scale = 1000000000.0;
        }
        else
        {
            scale = *SF;
        }

        return x / scale;
    }

    internal static unsafe double DotProduct2D(BCClipper* self, double u1, double u2, double v1, double v2)
    {
        return u1 * v1 + u2 * v2;
    }

    /// <summary>
    /// Returns 1 only when x1 lies within [xleft, xright] and the point is on or above the edge. A
    /// point at or above both endpoints is accepted without dividing. Otherwise y1 is compared with
    /// the edge height interpolated at x1: for left (0, 0), right (10, 10) and point (5, 6), 6 - 0
    /// &gt;= 5 / 10 * 10 = 5, so the result is 1.
    /// </summary>
    internal static unsafe int IsPointAboveEdge(BCClipper* self, double x1, double y1, double xleft, double yleft, double xright, double yright, double yb)
    {
        if (x1 >= xleft && x1 <= xright)
        {
            if (y1 >= yleft && y1 >= yright)
            {
                return 1;
            }

            double dx = xright - xleft;
            if (dx != 0.0)
            {
                if (y1 - yleft >= (x1 - xleft) / dx * (yright - yleft))
                {
                    return 1;
                }
            }
            else if (y1 >= yb)
            {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Judges the whole segment by its midpoint alone. It returns 1 when IsPointInPolygon, called
    /// with flag 1 and tolerance myeps, gives a nonzero result for the midpoint. A segment that
    /// crosses the polygon's boundary is decided by which side its midpoint falls on.
    /// </summary>
    internal static unsafe int IsSegmentVisible(BCClipper* self, double x1, double y1, double x2, double y2, int nume, std.DoubleCursor* pl, double myeps)
    {
        return IsPointInPolygon((x1 + x2) * 0.5, (y1 + y2) * 0.5, nume, pl, 1, myeps) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Same midpoint test, with the polygon given as a raw double array instead of a cursor.
    /// </summary>
    internal static unsafe int IsSegmentVisible(BCClipper* self, double x1, double y1, double x2, double y2, int nume, double* pl, double myeps)
    {
        return IsPointInPolygon((x1 + x2) * 0.5, (y1 + y2) * 0.5, nume, pl, 1, myeps) != 0 ? 1 : 0;
    }

    internal static unsafe void ReleaseRegion(std.ClipRegion* region)
    {
        DestroyClipRegion(region);
    }

    /// <summary>
    /// Indexes a contiguous array of 24-byte point vectors whose base address sits in self's first
    /// 8 bytes. _Pos 2 gives base + 48, and no range check is made.
    /// </summary>
    internal static unsafe std.IntPointAllocator* GetElementPointer(std.IntPointVectorBase2* self, ulong _Pos)
    {
        return (std.IntPointAllocator*)((long)(_Pos * 24ul) + *(long*)self);
    }

    internal static unsafe void ClearRegions(std.IntPointVectorBase2* self)
    {
        ClearPointVectors(self);
    }

    /// <summary>
    /// Same addressing for 16-byte IntPoint elements: _Pos 3 gives base + 48.
    /// </summary>
    internal static unsafe ClipperLib.IntPoint* GetPointAt(std.IntPointAllocator* self, ulong _Pos)
    {
        return (ClipperLib.IntPoint*)((long)(_Pos * 16ul) + *(long*)self);
    }

    internal static unsafe void AppendPoint(std.IntPointAllocator* self, ClipperLib.IntPoint* _Val)
    {
        PushBackPoint(self, _Val);
    }

    internal static unsafe void DestroyPoints(std.IntPointAllocator* self)
    {
        TidyPoints(self);
    }

    internal static unsafe std.Record8Slot134* InsertValue(std.DoubleCursor* self, std.Record8Slot134* result, std.Record8Slot112 _Where, double* _Val)
    {
        EmplaceValue(self, result, _Where, _Val);
        return result;
    }

    /// <summary>
    /// Moves the stored address in place by _Off eight-byte elements and returns self for chaining;
    /// a negative _Off moves it backward.
    /// </summary>
    internal static unsafe std.Record8Slot134* AdvanceIterator(std.Record8Slot134* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off * 8L;
        return self;
    }

    /// <summary>
    /// Reinterprets self as a pointer to its first field, as the other cast helpers in this group
    /// do. No memory is read or written, so each relies on that field sitting at offset 0 of the
    /// native layout.
    /// </summary>
    internal static unsafe std.IntPointAllocator** GetPointerArray(std.Record24Slot092* self)
    {
        return (std.IntPointAllocator**)self;
    }

    internal static unsafe std.IntPointAllocator** CastPointerArray(std.Record24Slot092* self)
    {
        return (std.IntPointAllocator**)self;
    }

    internal static unsafe std.PolyNodePointerAllocator* GetRawBuffer(std.Record24Slot092* self)
    {
        return (std.PolyNodePointerAllocator*)self;
    }

    internal static unsafe void ReserveRange(std.IntPointAllocator* self, ClipperLib.IntPoint* first, ClipperLib.IntPoint* last)
    {
    }

    internal static unsafe std.Record8Slot112* AdvanceRef(std.Record8Slot112* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off * 8L;
        return self;
    }

    internal static unsafe std.PolyNodePointerAllocator* CastToBuffer(std.PolyNodeVectorBase* self)
    {
        return (std.PolyNodePointerAllocator*)self;
    }

    internal static unsafe std.PointerSequenceBase2* CastToAllocatorBase(std.Record24Slot092* self)
    {
        return (std.PointerSequenceBase2*)self;
    }

    internal static unsafe std.PointerSequenceBase2* CastToAllocatorView(std.Record24Slot092* self)
    {
        return (std.PointerSequenceBase2*)self;
    }

    internal static unsafe void ResetAllocator(std.Record24Slot092* self)
    {
    }

    /// <summary>
    /// Forwards the range to DestroyPointVectorRange, passing self reinterpreted as its allocator
    /// argument.
    /// </summary>
    internal static unsafe void CopyRange(std.IntPointVectorBase2* self, std.IntPointAllocator* _First, std.IntPointAllocator* _Last)
    {
        DestroyPointVectorRange(_First, _Last, (std.PolyNodePointerAllocator*)self);
    }

    /// <summary>
    /// Copies the IntPoints from _First up to _Last into _Dest through UncheckedCopyPoints, the
    /// same path that CopyPointRangeTagged and CopyPointsTo use.
    /// </summary>
    internal static unsafe void CopyPointRange(std.IntPointAllocator* self, ClipperLib.IntPoint* _First, ClipperLib.IntPoint* _Last, ClipperLib.IntPoint* _Dest)
    {
        UncheckedCopyPoints(_First, _Last, _Dest, (std.PolyNodeVectorMeta2*)self);
    }

    internal static unsafe void OffsetRef(std.Record8Slot112* self, long _Off)
    {
    }

    internal static unsafe std.PointerSequenceBase2* CastToAlloc(std.PolyNodeVectorBase* self)
    {
        return (std.PointerSequenceBase2*)self;
    }

    internal static unsafe std.PointerSequenceBase2* CastToAllocatorAlt(std.PolyNodeVectorBase* self)
    {
        return (std.PointerSequenceBase2*)self;
    }

    internal static unsafe void CopyPointRangeTagged(std.IntPointAllocator* self, ClipperLib.IntPoint* _First, ClipperLib.IntPoint* _Last, ClipperLib.IntPoint* _Dest, std.AllocatorTag tag)
    {
        UncheckedCopyPoints(_First, _Last, _Dest, (std.PolyNodeVectorMeta2*)self);
    }

    internal static unsafe std.IntPointAllocator* ForwardPointer(std.IntPointAllocator* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe ClipperLib.IntPoint* ForwardPointValue(ClipperLib.IntPoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ClipperLib.IntPoint* IdentityPoint(ClipperLib.IntPoint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the range with default-constructed tag values to CopyPointsWithTag and returns its
    /// result; the tags hold no data, and only their types travel with the call.
    /// </summary>
    internal static unsafe ClipperLib.IntPoint* UncheckedCopyPoints(ClipperLib.IntPoint* _First, ClipperLib.IntPoint* _Last, ClipperLib.IntPoint* _Dest, std.PolyNodeVectorMeta2* _Al)
    {
        std._Unused_parameter unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
        return CopyPointsWithTag(_First, _Last, _Dest, _Al, tag, unused);
    }

    internal static unsafe std.PointIterator* IdentityIterator(std.PointIterator* self)
    {
        return self;
    }

    /// <summary>
    /// Stores _Ptr as the iterator address in result; self is not read.
    /// </summary>
    internal static unsafe std.Record8Slot134* StoreAddress(std.Record24Slot080* self, std.Record8Slot134* result, double* _Ptr)
    {
        *(double**)result = _Ptr;
        return result;
    }

    internal static unsafe std.PolyNodePointerAllocator* IdentitySegment(std.PolyNodePointerAllocator* self)
    {
        return self;
    }

    internal static unsafe ClipperLib.IntPoint* CopyPointsTo(std.IntPointAllocator* self, ClipperLib.IntPoint* _First, ClipperLib.IntPoint* _Last, ClipperLib.IntPoint* _Dest)
    {
        return UncheckedCopyPoints(_First, _Last, _Dest, (std.PolyNodeVectorMeta2*)self);
    }

    internal static unsafe std.PolyNodeVectorMeta2* IdentityAllocator(std.PolyNodeVectorMeta2* self)
    {
        return self;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* IdentityTagIterator(std._Trivially_copyable_ptr_iterator_tag* self, ClipperLib.IntPoint** first, ClipperLib.IntPoint** last)
    {
        return self;
    }

    internal static unsafe void FreePointBuffer(std.PolyNodePointerAllocator* allocator, std.IntPointAllocator* _Ptr)
    {
        TidyPoints(_Ptr);
    }

    /// <summary>
    /// TidyPoints releases the stored points before the 24-byte block itself is freed, and only
    /// when bit 0 of flags is set. With flags 0 the block stays allocated and only its contents are
    /// released.
    /// </summary>
    internal static unsafe void* DeletePointBuffer(std.IntPointAllocator* self, uint flags)
    {
        TidyPoints(self);

        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Maps a NextDouble draw linearly onto the span from lower to upper: a draw of 0.25 with
    /// bounds 10 and 20 gives 12.5. Swapped bounds are accepted, and the mapping then runs downward
    /// from lower.
    /// </summary>
    internal static unsafe double NextDoubleInRange(CRandomNumber* random, double lower, double upper)
    {
        return NextDouble(random) * (upper - lower) + lower;
    }

    /// <summary>
    /// Calls NextDouble twice on every path: the first draw picks the branch and the second gives
    /// the value.
    /// </summary>
    internal static unsafe double NextSplitValue(CRandomNumber* random, double split_ratio)
    {
        double retVal;

        if (NextDouble(random) < split_ratio)
        {
            // A draw r becomes 2r - 1, spreading a draw between 0 and 1 evenly over -1 to 1.
            retVal = NextDouble(random) * 2.0 - 1.0;
        }
        else
        {
            retVal = NextDouble(random);
            // Folds the upper half onto negatives: 0.75 gives 0.75 * 2 - 2 = -0.5, while 0.25
            // gives 0.5. The result again lies between -1 and 1, but reached by a different
            // mapping.
            if (retVal > 0.5)
            {
                retVal = retVal * 2.0 - 2.0;
            }
            else
            {
                retVal *= 2.0;
            }
        }

        return retVal;
    }

    /// <summary>
    /// _time64 returns the current time and also stores it through _Time when that pointer is
    /// non-null.
    /// </summary>
    internal static unsafe long GetUnixTime(long* _Time)
    {
        return _time64(_Time);
    }

    internal static unsafe CRuntimeClass* GetRuntimeClass2()
    {
        return GetBaseRuntimeClass();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSelectable(CEntity* entity)
    {
        return false;
    }

    internal static unsafe int GetHitCount(CEntity* entity)
    {
        return 1;
    }

    /// <summary>
    /// Stores both indices in static fields of Module1, which GetAppLookup and GetSubAppLookup
    /// return. Each call replaces both values together, and every caller shares the same pair.
    /// </summary>
    internal static void SetAppLookup(int app_lookup, int sub_app_lookup)
    {
        m_nCurrentAppIndex = app_lookup;
        m_nCurrentSubAppIndex = sub_app_lookup;
    }

    internal static int GetAppLookup()
    {
        return m_nCurrentAppIndex;
    }

    internal static int GetSubAppLookup()
    {
        return m_nCurrentSubAppIndex;
    }

    /// <summary>
    /// Maps scopes 24, 25 and 26 to 0, 1 and 2 and negates any other value, so 5 gives -5. An input
    /// of 0 also gives 0, the same result as 24.
    /// </summary>
    internal static int MapSelectionScope(int selection_scope)
    {
        switch (selection_scope)
        {
            case 24:
                return 0;
            case 25:
                return 1;
            case 26:
                return 2;
            default:
                return -selection_scope;
        }
    }

    internal static unsafe void ApplyOptionsArray(CEntity* entity, RFC_OptionsArray* pOptionsArray)
    {
    }

    internal static unsafe void GetDisplayString(CEntity* entity, ATL.ElementBase* return_string)
    {
    }

    internal static unsafe void ApplySettings(CEntity* entity, CREGSelectionContext3D* pSettings)
    {
    }

    internal static unsafe void RefreshEntity(CEntity* entity)
    {
    }

    internal static unsafe void ApplySettingsText(CEntity* entity, CREGSelectionContext3D* pSettings, ATL.ElementBase* text_to_use)
    {
    }

    internal static unsafe void ApplyDefaults(CEntity* entity, CREGSelectionContext3D* pSettings)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestPoint(CEntity* entity, CPoint* point, CTransform* transform, int mode)
    {
        return false;
    }

    internal static unsafe int GetEntityKind(CEntity* entity)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPoints(CEntity* entity, int index, ArcPoint* array_of_pts)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditable(CEntity* entity)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadSection(CEntity* entity, [MarshalAs(UnmanagedType.U1)] bool read, RFC_FileSectionTool* sc, ATL.ElementBase* strMsgError)
    {
        return false;
    }

    internal static unsafe int FindNearestSegmentIndex(CEntity* entity, DPoint w_mouse_point)
    {
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestSegmentHit(CEntity* entity, DPoint w_mouse_point, int* closest_segment_index, DPoint* seg_start, DPoint* seg_end, [MarshalAs(UnmanagedType.U1)] bool consider_selected)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestRotation(CEntity* entity, double about_pt_x, double about_pt_y, double degrees_ccw_from_pos_x_axis)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestScale(CEntity* entity, double about_pt_x, double about_pt_y, double x_factor, double y_factor)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestPosition(CEntity* entity, double x, double y)
    {
        return false;
    }

    /// <summary>
    /// Rotates the point in place about the pivot by the angle in degrees, counterclockwise for
    /// positive angles: it shifts to the pivot, rotates, then shifts back. Rotating (2, 1) about
    /// (1, 1) by 90 turns the offset (1, 0) into (0, 1) up to rounding, giving (1, 2). entity is
    /// not read.
    /// </summary>
    internal static unsafe void RotatePoint(CEntity* entity, double about_pt_x, double about_pt_y, double degrees_ccw_from_pos_x_axis, double* pt_to_rotate_x, double* pt_to_rotate_y)
    {
        *pt_to_rotate_x = *pt_to_rotate_x - about_pt_x;
        double dy = *pt_to_rotate_y - about_pt_y;
        *pt_to_rotate_y = dy;

        // A zero angle skips the trigonometry, so the point is only shifted out and back.
        if (degrees_ccw_from_pos_x_axis != 0.0)
        {
            double radians = degrees_ccw_from_pos_x_axis * 0.017453292519943295;
            // The x offset is copied before *pt_to_rotate_x is overwritten, because the y formula
            // on the following line still needs the pre-rotation value.
            double dx = *pt_to_rotate_x;
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            *pt_to_rotate_x = cos * dx - sin * dy;
            *pt_to_rotate_y = sin * dx + cos * dy;
        }

        *pt_to_rotate_x = *pt_to_rotate_x + about_pt_x;
        *pt_to_rotate_y = *pt_to_rotate_y + about_pt_y;
    }

    /// <summary>
    /// Scales in place about the center, separately per axis: (2, 2) scaled by 2 and 3 about (1, 1)
    /// becomes (1 * 2 + 1, 1 * 3 + 1) = (3, 4). A factor of 0 collapses that coordinate onto the
    /// center, and a negative factor mirrors it across the center.
    /// </summary>
    internal static unsafe void ScalePoint(CEntity* entity, double about_pt_x, double about_pt_y, double x_factor, double y_factor, double* pt_to_scale_x, double* pt_to_scale_y)
    {
        *pt_to_scale_x = *pt_to_scale_x - about_pt_x;
        *pt_to_scale_y = *pt_to_scale_y - about_pt_y;
        *pt_to_scale_x = *pt_to_scale_x * x_factor;
        *pt_to_scale_y = *pt_to_scale_y * y_factor;
        *pt_to_scale_x = *pt_to_scale_x + about_pt_x;
        *pt_to_scale_y = *pt_to_scale_y + about_pt_y;
    }

    internal static unsafe sbyte* GetCursorAt(CEntity* entity, CTransform* pConvert, CPoint* click_location)
    {
        return (sbyte*)32512L;
    }

    internal static unsafe void SetBasePoint(CEntity* entity, DPoint base_pt)
    {
    }

    internal static unsafe int GetFlags(CEntity* entity)
    {
        return 0;
    }

    internal static unsafe void SetLocation(CEntity* entity, DPoint new_location)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestClick(CEntity* entity, CTransform* pConvert, CPoint* click_location)
    {
        return false;
    }

    internal static unsafe int GetVertexCount(CEntity* entity)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddPoint(CEntity* entity, int add_type, DPoint pt_to_add, double* dist, bool* location_found)
    {
        return false;
    }

    /// <summary>
    /// Reports 1 for every line, as GetPolyLineDimension does for every polyline.
    /// </summary>
    internal static unsafe int GetLineDimension(CLine* line)
    {
        return 1;
    }

    /// <summary>
    /// Reinterprets the array as a VariantList and clears it, so the array must begin with that
    /// list; ResetBse does the same for its holder.
    /// </summary>
    internal static unsafe void ResetVariantArray(RFC_Variant_Array* array)
    {
        ClearVariantList((VariantList*)array);
    }

    internal static unsafe void ResetBse(VariantListHolder* holder)
    {
        ClearVariantList((VariantList*)holder);
    }

    internal static unsafe int GetPolyLineDimension(CPolyLine* polyLine)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetVariantDefaults(CPolyLine* polyLine, eRFC_Variant_Lookup lookup, int vertex_index, RFC_Variant* set_defaults)
    {
        return false;
    }

    /// <summary>
    /// Writes the cross product of v and w through the three out pointers and returns its length.
    /// For v (1, 0, 0) and w (0, 1, 0) the outputs are (0, 0, 1) and the return is 1, while
    /// parallel vectors give 0.
    /// </summary>
    internal static unsafe double CrossProductMagnitude(double vx, double vy, double vz, double wx, double wy, double wz, double* x_out, double* y_out, double* z_out)
    {
        *x_out = vy * wz - vz * wy;
        *y_out = vz * wx - vx * wz;
        double z = vx * wy - vy * wx;
        *z_out = z;
        // The length is computed from the values read back through the out pointers after all
        // three are stored.
        double y = *y_out;
        double x = *x_out;
        return Math.Sqrt(x * x + y * y + z * z);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFilledPolyLine(CPolyLine* polyLine)
    {
        return HasPolyLineFlag(polyLine, 62);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPolyLineOpen(CPolyLine* polyLine)
    {
        return HasPolyLineFlag(polyLine, 59);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPolyLineSmooth(CPolyLine* polyLine)
    {
        return HasPolyLineFlag(polyLine, 60);
    }

    /// <summary>
    /// Answers only request 110. With a non-null transform it returns IsTransformReady(pConvert);
    /// any other request, or a null transform, gives false. d_pt is never written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetInfoPoint(CPolyLine* polyLine, CPoint* d_pt, CTransform* pConvert, int info_getting)
    {
        if (info_getting != 110)
        {
            return false;
        }

        if (pConvert != null)
        {
            return IsTransformReady(pConvert);
        }

        return false;
    }

    internal static unsafe void InsertPoints(CPolyLine* polyLine, int index, ArcPoint* pts)
    {
    }

    internal static unsafe void RemovePoints(CPolyLine* polyLine, int index, ArcPoint* pts)
    {
    }

    internal static unsafe int GetRecordSize(SizedRecord* record)
    {
        return 40;
    }

    internal static unsafe SelfRecord* ReturnSelf(SelfRecord* self)
    {
        return self;
    }

    /// <summary>
    /// The unsigned cast turns negative indexes into huge values, so one comparison accepts exactly
    /// 0 through 4. For example -1 becomes 4294967295 and fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIndexValid(SlotTable* table, int nIndex)
    {
        return (uint)nIndex <= 4u;
    }

    internal static unsafe void ClearAll(EntryTable* table)
    {
        // Passes 0 and -1 as the bounds to EraseEntries; ClearAae and DestroyBkq use the same
        // bounds with their own erase calls.
        EraseEntries(table, 0L, -1L);
    }

    internal static unsafe int AttachHatchBrush(CBrush* brush, int nIndex, uint crColor)
    {
        // Creates the GDI brush and attaches its handle to the CBrush wrapper, returning
        // AttachGdiHandle's result.
        return AttachGdiHandle((CGdiObject*)brush, CreateHatchBrush(nIndex, crColor));
    }

    internal static unsafe int AttachSolidBrush(CBrush* brush, uint crColor)
    {
        return AttachGdiHandle((CGdiObject*)brush, CreateSolidBrush(crColor));
    }

    internal static unsafe CPen* GetPenFromHandle(HPEN__* hPen)
    {
        return (CPen*)FromGdiHandle((void*)hPen);
    }

    internal static unsafe void* DestroyVariant(RFC_Variant* variant, uint flags)
    {
        // Same destroy pattern: ReleaseVariantData first, then the 224-byte block is freed only
        // when bit 0 of flags is set.
        ReleaseVariantData(variant);

        if ((flags & 1u) != 0u)
        {
            delete((void*)variant, 224ul);
        }

        return (void*)variant;
    }

    internal static unsafe int LoadMenuResource(CMenu* menu, uint nIDResource)
    {
        // Keeps only the low 16 bits of nIDResource, so 0x12345 becomes 0x2345. That value is used
        // both to find the resource module, with 4 as the second argument, and as the menu id for
        // LoadMenuW, whose handle is then attached to menu.
        long resourceId = (uint)(ushort)nIDResource;
        return AttachMenuHandle(menu, LoadMenuW(AfxFindResourceHandle(resourceId, 4L), resourceId));
    }

    /// <summary>
    /// Copies with memmove, so overlapping buffers are handled, and sizes are byte counts. A zero
    /// _SourceSize returns 0 before any pointer is checked, so null pointers pass when nothing is
    /// copied. A null destination or source then sets errno to 22, reports through
    /// _invalid_parameter_noinfo and returns 22.
    /// </summary>
    internal static unsafe int SafeMemoryCopy3(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0ul)
        {
            return 0;
        }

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

        // A destination smaller than the source copies nothing: 10 bytes into an 8-byte
        // destination sets errno to 34 and returns 34.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe void* DestroyQuadNode(QuadNode* node, uint flags)
    {
        // Releases the node's contents, then frees its 144-byte block only when bit 0 of flags is
        // set.
        ReleaseQuadNode(node);

        if ((flags & 1u) != 0u)
        {
            delete((void*)node, 144ul);
        }

        return (void*)node;
    }

    internal static unsafe void DestroyQuadTree(QuadTree* tree)
    {
        // The tree's first 8 bytes hold the root node pointer. A null root is skipped; otherwise
        // the root is released and its 144-byte block freed, while the pointer stored in the tree
        // is left unchanged.
        QuadNode* root = *(QuadNode**)tree;

        if (root != null)
        {
            ReleaseQuadNode(root);
            delete((void*)root, 144ul);
        }
    }

    /// <summary>
    /// This call and the two after it act on the root read from the tree's first field, with no
    /// null check here.
    /// </summary>
    internal static unsafe void SetTargetWidth(QuadTree* tree, double target_width)
    {
        SetNodeTargetWidth(*(QuadNode**)tree, target_width);
    }

    internal static unsafe void RebuildQuadTree(QuadTree* tree)
    {
        RebuildNode(*(QuadNode**)tree);
    }

    internal static unsafe void ClearQuadTree(QuadTree* tree)
    {
        ClearNode(*(QuadNode**)tree);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.Record8Slot115* self, std.Record8Slot115* _Right)
    {
        // Compares only the addresses the two iterators hold.
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe segment* GetSegmentPointer(std.SegmentIterator* self)
    {
        return *(segment**)self;
    }

    internal static unsafe segment* IdentitySegmentPointer(segment* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.SegmentIterator* AssignIterator(std.SegmentVector* self, std.SegmentIterator* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void StoreSegment(std.SegmentVector* self, segment* _Val)
    {
        PushBackSegment(self, _Val);
    }

    internal static unsafe void ClearSegments(std.SegmentVector* self)
    {
        TidySegments(self);
    }

    internal static unsafe polygonRegion* GetPolygonRegionAt(std.PolygonRegionVector* self, ulong _Pos)
    {
        // Indexes 64-byte polygon regions from the base address in self's first 8 bytes: _Pos 2
        // gives base + 128.
        return (polygonRegion*)((long)(_Pos * 64ul) + *(long*)self);
    }

    internal static unsafe double* GetValuePointer(std.Record8Slot134* self)
    {
        return *(double**)self;
    }

    /// <summary>
    /// Clears the stored address to 0 and returns self.
    /// </summary>
    internal static unsafe std.PointerHolder* NullifyPointer(std.PointerHolder* self)
    {
        *(long*)self = 0L;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.Record8Slot115* self, std.Record8Slot115* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe segment* DereferenceSegment(std.Record8Slot115* self)
    {
        return *(segment**)self;
    }

    /// <summary>
    /// Steps one 16-byte segment forward in place, matching the stride used by the distance helpers
    /// below.
    /// </summary>
    internal static unsafe std.SegmentIterator* AdvanceSegmentIterator(std.SegmentIterator* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Stores _Parg as the iterator address; _Pvector is not kept, so the iterator holds no link to
    /// its container.
    /// </summary>
    internal static unsafe std.SegmentIterator* InitSegmentIterator(std.SegmentIterator* self, segment* _Parg, std._Container_base0* _Pvector)
    {
        *(segment**)self = _Parg;
        return self;
    }

    internal static unsafe std.SegmentAllocator* CastToPointerBlock(std.Record24Slot084* self)
    {
        return (std.SegmentAllocator*)self;
    }

    internal static unsafe void NoOpSegmentRange(std.SegmentVector* self, segment* first, segment* last)
    {
    }

    internal static unsafe double* GetDoubleRef(std.Record8Slot112* self)
    {
        return *(double**)self;
    }

    internal static unsafe std.Record8Slot113* NullifyRef(std.Record8Slot113* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.SegmentAllocator* CastToBlockView(std.SegmentBufferView* self)
    {
        return (std.SegmentAllocator*)self;
    }

    internal static unsafe void NoOpValueCopy(std.Record8Slot115* self, std.Record8Slot115* _Right)
    {
    }

    /// <summary>
    /// Same 16-byte step as AdvanceSegmentIterator, for the other iterator record.
    /// </summary>
    internal static unsafe std.Record8Slot115* AdvanceIteratorSixteen(std.Record8Slot115* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    internal static unsafe std.Record8Slot115* InitIterator(std.Record8Slot115* self, segment* _Parg, std._Container_base0* _Pvector)
    {
        *(segment**)self = _Parg;
        return self;
    }

    internal static unsafe void ReleaseBlock(std.Record24Slot084* self)
    {
    }

    internal static unsafe void EraseSegments(std.SegmentVector* self, segment* _First, segment* _Last)
    {
    }

    /// <summary>
    /// Counts 16-byte elements between the addresses held at _First and _Last. Subtraction binds
    /// before the shift, so 160 bytes apart gives 10, and the signed shift keeps a reversed range
    /// negative: -160 gives -10.
    /// </summary>
    internal static unsafe long SegmentDistance(DPoint** _First, DPoint** _Last)
    {
        return *(long*)_Last - *(long*)_First >> 4;
    }

    internal static unsafe DPoint* GetPointerFromIterator(std.Record8Slot125* _It, long _Off)
    {
        return *(DPoint**)_It;
    }

    internal static unsafe std.Record8Slot134* AssignRangeIterator(std.Record8Slot134* self, std.Record8Slot134 _First, std.Record8Slot134 _Last)
    {
        std.ElementComparer comparer = default(std.ElementComparer);
        AssignRangeCore(self, _First, _Last, comparer);
        return self;
    }

    internal static unsafe std.ViewBdj* IdentityBdj(std.ViewBdj* _Val)
    {
        return _Val;
    }

    internal static unsafe segment* ForwardSegment(segment* _Arg)
    {
        return _Arg;
    }

    internal static unsafe segment* PassSegment(segment* _Arg)
    {
        return _Arg;
    }

    internal static unsafe segment* ReturnSegment(segment* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroySegmentRange(segment* _First, segment* _Last, std.SegmentAllocator* _Al)
    {
    }

    internal static unsafe void CopySegmentRange(std.SegmentVector* self, segment* _First, segment* _Last, segment* _Dest)
    {
        UncheckedCopySegments(_First, _Last, _Dest, (std.SegmentAllocator*)self);
    }

    internal static unsafe segment* CopySegmentRangeValue(std.SegmentVector* self, segment* _First, segment* _Last, segment* _Dest)
    {
        return UncheckedCopySegments(_First, _Last, _Dest, (std.SegmentAllocator*)self);
    }

    /// <summary>
    /// Returns the largest count whose size at 16 bytes per segment still fits in a ulong;
    /// AllocateSegments tests against the same limit.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.SegmentVector* self)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe segment* AllocateSegments(std.SegmentAllocator* self, ulong _Count)
    {
        ulong byteCount = _Count * 16ul;
        void* block;

        // A count above the limit would wrap when multiplied by 16, so the size is replaced with
        // ulong.MaxValue before the large-block request.
        if (1152921504606846975ul < _Count)
        {
            byteCount = ulong.MaxValue;
            block = AllocateLargeBlock(byteCount);
        }
        else if (byteCount >= 4096ul)
        {
            block = AllocateLargeBlock(byteCount);
        }
        else if (byteCount != 0ul)
        {
            block = @new(byteCount);
        }
        else
        {
            block = null;
        }

        return (segment*)block;
    }

    internal static unsafe std.SegmentAllocator* IdentityBlock(std.SegmentAllocator* self)
    {
        return self;
    }

    internal static unsafe ulong GetMaxBlockSize(std.SegmentAllocator* allocator)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe std.SegmentAllocator* CastToBlock(std.Record24Slot084* self)
    {
        return (std.SegmentAllocator*)self;
    }

    internal static unsafe void CopySegmentRangeTagged(std.SegmentVector* self, segment* _First, segment* _Last, segment* _Dest, std.AllocatorTag tag)
    {
        UncheckedCopySegments(_First, _Last, _Dest, (std.SegmentAllocator*)self);
    }

    internal static unsafe std.SegmentAllocator* CastToBlockAlt(std.SegmentBufferView* self)
    {
        return (std.SegmentAllocator*)self;
    }

    internal static unsafe long PointRangeDistance(DPoint** _First, DPoint** _Last, std.random_access_iterator_tag tag)
    {
        return *(long*)_Last - *(long*)_First >> 4;
    }

    internal static unsafe void EraseSegmentRange(segment* first, segment* last, std.SegmentAllocator* allocator, std.AllocatorTag tag)
    {
    }

    /// <summary>
    /// Segment counterpart of UncheckedCopyPoints: the range and default tag values go to
    /// CopySegmentsWithTag, and its result is returned.
    /// </summary>
    internal static unsafe segment* UncheckedCopySegments(segment* _First, segment* _Last, segment* _Dest, std.SegmentAllocator* _Al)
    {
        std._Unused_parameter unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
        return CopySegmentsWithTag(_First, _Last, _Dest, _Al, tag, unused);
    }

    internal static unsafe long SegmentRangeDistance(segment** _First, segment** _Last)
    {
        return *(long*)_Last - *(long*)_First >> 4;
    }

    /// <summary>
    /// Copies the raw address held at _UIt into the iterator _It.
    /// </summary>
    internal static unsafe void AssignDoublePointer(std.Record8Slot134* _It, double** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe segment* IdentitySegmentD(segment* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe long SegmentRangeDistanceTagged(segment** _First, segment** _Last, std.random_access_iterator_tag tag)
    {
        return *(long*)_Last - *(long*)_First >> 4;
    }

    internal static unsafe segment* ReturnSegmentSource(segment* _Src, long count)
    {
        return _Src;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* IdentityTagSegment(std._Trivially_copyable_ptr_iterator_tag* self, segment** first, segment** last)
    {
        return self;
    }

    internal static unsafe void AssignSegmentPointer(segment** _It, segment* _UIt)
    {
        *_It = _UIt;
    }

    internal static unsafe void ClearSegmentBlock(std.Record24Slot022* self)
    {
    }

    internal static unsafe void AssignDoubleIterator(std.Record8Slot112* self, double* _It)
    {
        *(double**)self = _It;
    }

    internal static unsafe double* IdentityDoublePointer(double* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyBso(OptionListHolder* holder)
    {
        DestroyOptionList((OptionList*)holder);
    }

    internal static unsafe void ClearAae(OptionList* list)
    {
        EraseOptionRange(list, 0L, -1L);
    }

    /// <summary>
    /// 180 degrees gives about 3.14159 radians. RadiansToDegrees multiplies by the reciprocal
    /// factor, so the two round-trip up to rounding.
    /// </summary>
    internal static double DegreesToRadians(double degree_angle)
    {
        return degree_angle * 0.017453292519943295;
    }

    internal static double RadiansToDegrees(double radian_angle)
    {
        return radian_angle * 57.295779513082323;
    }

    /// <summary>
    /// Reinterprets the polyline as a PointList and releases it, so the type must begin with that
    /// list; DestroyBsp does the same for its holder.
    /// </summary>
    internal static unsafe void DestroyPolyline3D(DPolyline3D* polyline)
    {
        ReleasePointList((PointList*)polyline);
    }

    internal static unsafe void DestroyBsp(PointListHolder* holder)
    {
        ReleasePointList((PointList*)holder);
    }

    /// <summary>
    /// Builds a GDI font from the LOGFONTA description and attaches the new handle to the CFont
    /// wrapper.
    /// </summary>
    internal static unsafe int CreateFontFromLogFont(CFont* font, tagLOGFONTA* lpLogFont)
    {
        return AttachGdiHandle((CGdiObject*)font, CreateFontIndirectA(lpLogFont));
    }

    /// <summary>
    /// Reads the first 8 bytes of the COleDateTime as its double date value, without consulting any
    /// status.
    /// </summary>
    internal static unsafe double GetOleDateValue(ATL.COleDateTime* date)
    {
        return *(double*)date;
    }

    internal static unsafe void DestroyBkq(KeyedTable* table)
    {
        EraseKeyedRange(table, 0L, -1L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsShiftDown()
    {
        // GetKeyState flags a pressed key in the high bit of its 16-bit result. Casting to ushort
        // before the shift keeps the sign from spreading, so 0xFF80 gives 1 and 0x0001 gives 0.
        // The state reflects the calling thread's message queue, not the live keyboard.
        return ((ushort)GetKeyState(16) >> 15) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCtrlDown()
    {
        return ((ushort)GetKeyState(17) >> 15) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAltDown()
    {
        return ((ushort)GetKeyState(18) >> 15) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsKeyDown(int v_key)
    {
        // Same high-bit test as the three helpers above, for any virtual-key code v_key.
        return ((ushort)GetKeyState(v_key) >> 15) != 0;
    }
}
