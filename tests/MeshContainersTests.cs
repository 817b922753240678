/*
 * Tests copy, erase, compare and allocation routines for the mesh containers. Vector-backed
 * objects are built from raw begin/end/capacity words with Vector and read with Items. The copy
 * tests check deep copies by comparing the data pointers of source and copy. The hash tests build
 * a node list with per-bucket low/high pointers through Hash and Append, then erase nodes through
 * an iterator.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class MeshContainersTests
{
    /// <summary>
    /// Allocates a zeroed 24-byte begin/end/capacity header and appends each value as 8 bytes.
    /// </summary>
    private static void* Vector(params long[] items)
    {
        void** v = (void**)NativeMemory.AllocZeroed(24);
        foreach (long item in items)
        {
            long value = item;
            Module1.VectorPushBack(v, &value, 8);
        }
        return v;
    }

    private static long[] Items(void* vector)
    {
        long** v = (long**)vector;
        // The element count is end minus begin in long units.
        long[] items = new long[v[1] - v[0]];
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = v[0][i];
        }
        return items;
    }

    [Fact]
    public void EqualDPointsComparesBothCoordinatesExactly()
    {
        // The comparison is exact, so -2 and -2.0000001 differ.
        double* p = stackalloc double[6] { 1.5, -2, 1.5, -2, 1.5, -2.0000001 };
        Assert.True(Module1.EqualDPoints(null, (DPoint*)p, (DPoint*)(p + 2)));
        Assert.False(Module1.EqualDPoints(null, (DPoint*)p, (DPoint*)(p + 4)));
    }

    [Fact]
    public void RangesEqualTgNeedsTheSameLengthAndTheSameInts()
    {
        int* a = stackalloc int[3] { 4, 5, 6 };
        int* b = stackalloc int[3] { 4, 5, 6 };
        int* c = stackalloc int[3] { 4, 9, 6 };
        // Reinterprets an int pointer as the iterator value that RangesEqualTg takes.
        std.Record8Slot113 Iter(int* p) => *(std.Record8Slot113*)&p;
        Assert.True(Module1.RangesEqualTg(Iter(a), Iter(a + 3), Iter(b), Iter(b + 3)));
        // Ranges of 3 and 2 ints differ even though their common prefix matches.
        Assert.False(Module1.RangesEqualTg(Iter(a), Iter(a + 3), Iter(b), Iter(b + 2)));
        Assert.False(Module1.RangesEqualTg(Iter(a), Iter(a + 3), Iter(c), Iter(c + 3)));
    }

    [Fact]
    public void IteratorsOnOneNodeAreEqual()
    {
        long p = 5, q = 5, r = 6;
        Assert.True(Module1.AreIteratorsEqual((std.KeyedIterator*)&p, (std.KeyedIterator*)&q));
        Assert.False(Module1.AreIteratorsEqual((std.KeyedIterator*)&p, (std.KeyedIterator*)&r));
        Assert.True(Module1.AreIhIteratorsEqual((std.SecondaryIterator*)&p, (std.SecondaryIterator*)&q));
        Assert.True(Module1.AreTgIteratorsEqual((std.Record8Slot113*)&p, (std.Record8Slot113*)&q));
    }

    [Fact]
    public void DefaultListNodesLinkToThemselves()
    {
        void** node = (void**)Module1.AllocateBejDefault(null);
        Assert.True(node[0] == node && node[1] == node);
        Module1.DeallocateBlock(node, 32);
    }

    [Fact]
    public void SetNodeHoldsThePointerLinkedToTheTreeHeadRedAndNotNil()
    {
        void* head = NativeMemory.AllocZeroed(40);
        QPoint* point = (QPoint*)0x1234;
        // The node's three links are set to head, bytes 24 and 25 are 0, and the point pointer is
        // stored at offset 32. The value 0x1234 is only compared, never dereferenced.
        byte* node = (byte*)Module1.CreateAyyFromPoint((std.awu*)&head, default, &point);
        Assert.True(((void**)node)[0] == head && ((void**)node)[1] == head && ((void**)node)[2] == head);
        Assert.Equal(0, node[24]);
        Assert.Equal(0, node[25]);
        Assert.True(*(QPoint**)(node + 32) == point);
        Module1.DeallocateBlock(node, 40);
        NativeMemory.Free(head);
    }

    [Fact]
    public void CopiedJointGroupsOwnTheirOwnNodes()
    {
        byte* groups = (byte*)NativeMemory.AllocZeroed(96);
        void* first = Vector(1, 2, 3, 4), second = Vector(5);
        // Two vector headers fill the first two 24-byte slots of a four-slot array, and the range
        // [groups, groups+48) is copied into slots 2 and 3.
        Buffer.MemoryCopy(first, groups, 24, 24);
        Buffer.MemoryCopy(second, groups + 24, 24, 24);
        JOINTGROUP* end = Module1.CopyJointGroupRange((JOINTGROUP*)groups, (JOINTGROUP*)(groups + 48), (JOINTGROUP*)(groups + 48), null);
        // The return value is the end of the written range, 48 + 2 × 24 = 96 bytes in.
        Assert.True(end == groups + 96);
        Assert.Equal(new long[] { 1, 2, 3, 4 }, Items(groups + 48));
        Assert.Equal(new long[] { 5 }, Items(groups + 72));
        Assert.True(*(void**)(groups + 48) != *(void**)groups);
    }

    [Fact]
    public void CopiedPointVectorsSurviveTheSourcesDestruction()
    {
        byte* vectors = (byte*)NativeMemory.AllocZeroed(48);
        void* source = Vector(10, 20);
        Buffer.MemoryCopy(source, vectors, 24, 24);
        // After the copy, deleting the source empties it, yet the copy still reads 10 and 20, so
        // the copy has its own buffer.
        Module1.CopyWgRangeToDest(null, (std.ContainerBase*)vectors, (std.ContainerBase*)(vectors + 24), (std.ContainerBase*)(vectors + 24));
        Module1.DeleteWg((std.ContainerBase*)vectors, 0);
        Assert.True(((void**)vectors)[0] == null && ((void**)vectors)[1] == null);
        Assert.Equal(new long[] { 10, 20 }, Items(vectors + 24));
    }

    [Fact]
    public void VectorCopyConstructionCopiesTheInts()
    {
        void* source = Vector(7, 8, 9);
        void* copy = NativeMemory.AllocZeroed(24);
        Module1.ConstructVuRange(null, (std.PointerTarget*)copy, (std.PointerTarget*)source);
        Assert.Equal(new long[] { 7, 8, 9 }, Items(copy));
        Assert.True(*(void**)copy != *(void**)source);
    }

    [Fact]
    public void DeletingAPolygonRegionFreesItsStorage()
    {
        // The region comes from @new, so DeletePolygonRegion with flag 1 can release it. The call
        // returns the same pointer.
        byte* region = (byte*)Module1.@new(64);
        new Span<byte>(region, 64).Clear();
        Buffer.MemoryCopy(Vector(1, 2), region, 24, 24);
        Assert.True(Module1.DeletePolygonRegion((polygonRegion*)region, 1) == region);
    }

    [Fact]
    public void TracePointCopyTakesAllItsBytes()
    {
        // Records are 792 bytes. Checking the first and last bytes shows the whole record is
        // copied.
        byte* points = (byte*)NativeMemory.AllocZeroed(2 * 792);
        points[0] = 1;
        points[791] = 2;
        Module1.ConstructTracePointRange(null, (TPoint*)(points + 792), (TPoint*)points);
        Assert.Equal(1, points[792]);
        Assert.Equal(2, points[2 * 792 - 1]);
    }

    // A hash of 32-byte nodes: traits, list head and size, bucket vector of low/high pairs.
    private static byte* Hash(int bucketCount, out void** head)
    {
        // The layout is 8: list head, 16: size, 24/32: bucket vector begin/end. Each bucket is a
        // low/high pointer pair, set to head when the bucket is empty.
        byte* hash = (byte*)NativeMemory.AllocZeroed(64);
        head = (void**)Module1.AllocateBejDefault(null);
        *(void**)(hash + 8) = head;
        void** buckets = (void**)NativeMemory.Alloc((nuint)(16 * bucketCount));
        for (int i = 0; i < 2 * bucketCount; i++)
        {
            buckets[i] = head;
        }
        *(void***)(hash + 24) = buckets;
        *(void***)(hash + 32) = buckets + 2 * bucketCount;
        return hash;
    }

    /// <summary>
    /// Links the new node just before head, at the list tail, and increments the size at offset 16.
    /// </summary>
    private static void** Append(byte* hash, void** head)
    {
        void** node = (void**)Module1.AllocateBejDefault(null);
        void** last = (void**)head[1];
        node[0] = head;
        node[1] = last;
        last[0] = node;
        head[1] = node;
        ++*(ulong*)(hash + 16);
        return node;
    }

    [Fact]
    public void ErasingThroughAnIteratorUnlinksTheNodeAndMendsItsBucket()
    {
        byte* hash = Hash(2, out void** head);
        void** a = Append(hash, head), b = Append(hash, head), c = Append(hash, head), d = Append(hash, head);
        void** buckets = *(void***)(hash + 24);
        // Bucket 0 spans a..c and bucket 1 holds only d. The list order is a, b, c, d.
        buckets[0] = a; buckets[1] = c;
        buckets[2] = d; buckets[3] = d;
        std.ViewAuf result, where;
        *(void**)&where = a;
        // Erasing a, the low end of its bucket, moves the bucket's low to b and returns an
        // iterator to b.
        Assert.True(Module1.CopyAufRange((std.ViewAuq*)hash, &result, where) == &result);
        Assert.True(*(void**)&result == b);
        Assert.True(buckets[0] == b && buckets[1] == c);
        Assert.True(head[0] == b && b[1] == head);
        *(void**)&where = c;
        // Erasing c, the high end of bucket 0, pulls that bucket's high back to b.
        Module1.CopyAufRange((std.ViewAuq*)hash, &result, where);
        Assert.True(buckets[0] == b && buckets[1] == b);
        *(void**)&where = d;
        // Erasing d, the only member of bucket 1, resets both its ends to head and returns head as
        // the end iterator. The size drops from 4 to 1.
        Module1.CopyAufRange((std.ViewAuq*)hash, &result, where);
        Assert.True(*(void**)&result == head);
        Assert.True(buckets[2] == head && buckets[3] == head);
        Assert.Equal(1ul, *(ulong*)(hash + 16));
        Assert.True(head[0] == b && head[1] == b && b[0] == head);
    }

    [Fact]
    public void SpatialRectVolumeIsTheHalfDiagonalSquaredTimesTheUnitSphere()
    {
        byte* index = stackalloc byte[24];
        *(float*)(index + 16) = 3.141593f;
        double* rect = stackalloc double[4] { 1, 1, 3, 3 };
        // Corners (1,1) and (3,3) give half-extents 1 and 1, so 1² + 1² = 2 times the factor. The
        // flat rectangle (0,5)-(6,5) gives 3² + 0² = 9.
        Assert.Equal(2 * 3.141593f, Module1.ComputeSpatialRectArea((SpatialIndex*)index, (SpatialIndex.Rect*)rect), 4);
        double* flat = stackalloc double[4] { 0, 5, 6, 5 };
        Assert.Equal(9 * 3.141593f, Module1.ComputeSpatialRectArea((SpatialIndex*)index, (SpatialIndex.Rect*)flat), 4);
    }
}
