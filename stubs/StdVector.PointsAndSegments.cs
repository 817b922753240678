// Stand-in for the C++ standard library's vector internals and uninitialized copies that Module1 calls.
internal unsafe partial class Module1
{
    /// <summary>vector&lt;vector&lt;IntPoint&gt;&gt;::_Tidy: frees every inner vector, then the outer storage.</summary>
    internal static void ClearPointVectors(std.IntPointVectorBase2* self)
    {
        byte** v = (byte**)self;
        DestroyPointVectorRange((std.IntPointAllocator*)v[0], (std.IntPointAllocator*)v[1], null);
        VectorTidy(self, 24);
    }

    /// <summary>Destroys the vector&lt;IntPoint&gt; objects in [first, last), 24 bytes apart.</summary>
    internal static void DestroyPointVectorRange(std.IntPointAllocator* first, std.IntPointAllocator* last, std.PolyNodePointerAllocator* al)
    {
        for (byte* p = (byte*)first; p < (byte*)last; p += 24)
        {
            VectorTidy(p, 16);
        }
    }

    internal static void PushBackPoint(std.IntPointAllocator* self, ClipperLib.IntPoint* value)
    {
        VectorPushBack(self, value, 16);
    }

    internal static void TidyPoints(std.IntPointAllocator* self)
    {
        VectorTidy(self, 16);
    }

    internal static ClipperLib.IntPoint* CopyPointsWithTag(ClipperLib.IntPoint* first, ClipperLib.IntPoint* last, ClipperLib.IntPoint* dest, std.PolyNodeVectorMeta2* al, std._General_ptr_iterator_tag tag, std._Unused_parameter unused)
    {
        return (ClipperLib.IntPoint*)CopyRange(first, last, dest);
    }

    internal static void PushBackSegment(std.SegmentVector* self, segment* value)
    {
        VectorPushBack(self, value, 16);
    }

    internal static void TidySegments(std.SegmentVector* self)
    {
        VectorTidy(self, 16);
    }

    internal static segment* CopySegmentsWithTag(segment* first, segment* last, segment* dest, std.SegmentAllocator* al, std._General_ptr_iterator_tag tag, std._Unused_parameter unused)
    {
        return (segment*)CopyRange(first, last, dest);
    }

    internal static DPoint3D* UninitCopyPoint3DImpl(DPoint3D* first, DPoint3D* last, DPoint3D* dest, Point3DAllocatorTraits* al, std._General_ptr_iterator_tag tag, std._Unused_parameter unused)
    {
        return (DPoint3D*)CopyRange(first, last, dest);
    }

    /// <summary>vector&lt;double&gt;::emplace(where, value): *result is the inserted element.</summary>
    internal static void EmplaceValue(std.DoubleCursor* self, std.Record8Slot134* result, std.Record8Slot112 _Where, double* _Val)
    {
        double value = *_Val;
        long offset = *(double**)&_Where - *(double**)self;
        VectorPushBack(self, &value, 8);
        double* first = *(double**)self;
        long count = ((double**)self)[1] - first;
        memmove(first + offset + 1, first + offset, (ulong)(count - 1 - offset) * 8);
        first[offset] = value;
        *(double**)result = first + offset;
    }

    /// <summary>std::unique over doubles in [first, last): *self is the new end of the range.</summary>
    internal static void AssignRangeCore(std.Record8Slot134* self, std.Record8Slot134 _First, std.Record8Slot134 _Last, std.ElementComparer comparer)
    {
        double* first = *(double**)&_First, last = *(double**)&_Last;
        double* end = first;
        if (first != last)
        {
            for (double* p = first + 1; p < last; p++)
            {
                // The comparer argument is ignored here: adjacent doubles count as duplicates only
                // when == holds, whereas std::unique given a predicate calls that predicate on
                // each pair (the last kept element and the next one).
                if (!(*p == *end)) *++end = *p;
            }
            end++;
        }
        *(double**)self = end;
    }

    /// <summary>vector&lt;CString&gt;::emplace_back: the vector keeps its own copy of the string.</summary>
    internal static void EmplaceBackElement(std.VectorBase* self, ATL.ElementBase* value)
    {
        void* copy;
        ConstructElementString((ATL.ElementBase*)&copy, value);
        VectorPushBack(self, &copy, 8);
    }
}
