/*
 * Covers the low-level container routines under the mesh code: array clearing, pair hashing and
 * equality, tree and list head nodes, iterator reset, int reversal, vector move and fixed-size
 * record moves. Each test lays out the container's raw words in native or stack memory, calls one
 * Module1 routine and reads the words back. The field offsets written here must match the struct
 * layouts those routines expect.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class MeshContainerTests
{
    [Fact]
    public void ClearEmptiesADataArrayAndFreesItsItems()
    {
        // CArray: vtable 0, m_pData 8, m_nSize 16, m_nMaxSize 24, m_nGrowBy 32.
        long* array = stackalloc long[5];
        int* items = (int*)NativeMemory.Alloc(16);
        items[0] = 1; items[1] = 2; items[2] = 3;
        array[0] = 0; array[1] = (long)items; array[2] = 3; array[3] = 4; array[4] = 8;
        // Clear frees the items and zeroes the data pointer, size and max size, but keeps the
        // grow-by value of 8.
        Module1.Clear((DataAai*)array);
        Assert.Equal(0L, array[1]);
        Assert.Equal(0L, array[2]);
        Assert.Equal(0L, array[3]);
        Assert.Equal(8L, array[4]);
    }

    [Fact]
    public void EqualPairsHashAndCompareEqualAndADifferentPairDoesNot()
    {
        int* pairs = stackalloc int[] { 3, 7, 3, 7, 7, 3, 3, 8 };
        PairInt* a = (PairInt*)pairs, b = (PairInt*)(pairs + 2), c = (PairInt*)(pairs + 4), d = (PairInt*)(pairs + 6);
        // Equal pairs give equal values. The swapped pair (7,3) gives a different value, so order
        // matters, and (3,8) differs from (3,7) under KeyEqualPairInt.
        ulong ha = Module1.KeyNotLessPairInt(null, a);
        Assert.Equal(ha, Module1.KeyNotLessPairInt(null, b));
        Assert.NotEqual(ha, Module1.KeyNotLessPairInt(null, c));
        Assert.True(Module1.KeyEqualPairInt(null, a, b));
        Assert.False(Module1.KeyEqualPairInt(null, a, c));
        Assert.False(Module1.KeyEqualPairInt(null, a, d));
    }

    [Fact]
    public void ATreeHeadPointsAtItselfBlackAndNil()
    {
        void* tree = null;
        // InitHead allocates the head node and links its three pointers to itself. Bytes 24 and 25
        // are set to 1, and GetRoot returns the address of the link at offset 8.
        Module1.InitHead((std.ListAzr*)&tree);
        byte* head = (byte*)tree;
        Assert.True(*(void**)head == head && *(void**)(head + 8) == head && *(void**)(head + 16) == head);
        Assert.Equal(1, head[24]);
        Assert.Equal(1, head[25]);
        Assert.True(Module1.GetRoot((std.ListBde*)&tree) == (std.NodeAzt**)(head + 8));
        Module1.DeallocateBlock(head, 80);
    }

    [Fact]
    public void AListHeadNodeLinksToItself()
    {
        // The list head's next and previous links both point to the head itself, which marks an
        // empty list.
        void** node = (void**)Module1.CreateNodeHead(null);
        Assert.True(node[0] == node && node[1] == node);
        Module1.DeallocateBlock(node, 24);
    }

    [Fact]
    public void ResettingATreeIteratorClearsItsNode()
    {
        long iterator = 1234;
        Module1.Reset((std.IteratorAtq*)&iterator);
        Assert.Equal(0L, iterator);
        iterator = 1234;
        Module1.Reset((std.IteratorAtu*)&iterator);
        Assert.Equal(0L, iterator);
    }

    [Fact]
    public void ReversingIntsHandlesOddAndEvenLengths()
    {
        int* odd = stackalloc int[] { 1, 2, 3, 4, 5 };
        // The range is [first, last). With an odd length, the middle value 3 stays in place.
        Module1.ReverseInts(odd, odd + 5, default);
        Assert.Equal(new[] { 5, 4, 3, 2, 1 }, new System.Span<int>(odd, 5).ToArray());
        int* even = stackalloc int[] { 1, 2, 3, 4 };
        Module1.ReverseInts(even, even + 4, default);
        Assert.Equal(new[] { 4, 3, 2, 1 }, new System.Span<int>(even, 4).ToArray());
    }

    [Fact]
    public void MovingAVectorLeavesTheSourceEmpty()
    {
        void** source = stackalloc void*[3] { null, null, null };
        void** target = stackalloc void*[3];
        int value = 42;
        Module1.VectorPushBack(source, &value, 4);
        void* storage = source[0];
        // The buffer pointer moves to target unchanged, and the source's begin and end are nulled,
        // so only target owns the storage.
        Module1.MoveVuValue(null, (std.PointerTarget*)target, (std.PointerTarget*)source);
        Assert.True(target[0] == storage && source[0] == null && source[1] == null);
        Assert.Equal(42, *(int*)target[0]);
        Module1.ClearWj((WjHandle*)target);
        Assert.True(target[0] == null);
    }

    [Fact]
    public void MovingJointNodesCopiesWholeThirtyTwoByteRecords()
    {
        long* source = stackalloc long[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
        long* dest = stackalloc long[9];
        dest[8] = -1;
        // Two 32-byte records span 64 bytes, and the -1 at dest[8] shows nothing is written past
        // them.
        Module1.MoveRange((std.BufferAvj*)null, (JOINTNODE*)source, (JOINTNODE*)source + 2, (JOINTNODE*)dest, default);
        Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6, 7, 8, -1 }, new System.Span<long>(dest, 9).ToArray());
    }
}
