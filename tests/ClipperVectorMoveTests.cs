/*
 * Exercises native helpers that move contiguous buffers of records or pointers into destination
 * storage, along with a few small runtime helpers. Each test builds source and destination blocks
 * on the stack and casts them to the native types. It then calls one Module1 routine and reads raw
 * words back to check what landed where. The move calls take a null first argument and a default
 * last one, and read the source as a half-open range from a first pointer to an end pointer.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ClipperVectorMoveTests
{
    [Fact]
    public void MoveLocalMinimumsMovesWholeRecords()
    {
        long* records = stackalloc long[6] { 1, 2, 3, 4, 5, 6 };
        long* destination = stackalloc long[6];
        // The six longs span the whole half-open range, so destination[5] holding 6 shows the
        // final word was moved, not just the first record.
        Module1.MoveLocalMinimums(null, (ClipperLib.LocalMinimum*)records, (ClipperLib.LocalMinimum*)(records + 6), (ClipperLib.LocalMinimum*)destination, default);
        Assert.Equal(6L, destination[5]);
        ClipperLib.LocalMinimum* first = (ClipperLib.LocalMinimum*)destination;
        ClipperLib.LocalMinimum* last = first + 2;
        Assert.Equal(2L, Module1.LocalMinimumDistance(&first, &last));
    }

    [Fact]
    public void MovePointerVectorsMoveEveryPointer()
    {
        void** source = stackalloc void*[3] { (void*)1, (void*)2, (void*)3 };
        void** destination = stackalloc void*[3];
        Module1.MoveOutRecs(null, (ClipperLib.OutRec**)source, (ClipperLib.OutRec**)(source + 3), (ClipperLib.OutRec**)destination, default);
        Assert.True(destination[2] == (void*)3);
        // Only the first two pointers move, into destination + 1, overwriting slots 1 and 2 from
        // the previous move, so slot 1 gets 1 and slot 2 gets 2.
        Module1.MoveJoins(null, (ClipperLib.Join**)source, (ClipperLib.Join**)(source + 2), (ClipperLib.Join**)destination + 1, default);
        Assert.True(destination[1] == (void*)1 && destination[2] == (void*)2);
    }

    [Fact]
    public void ConstructAlbAtMovesThePath()
    {
        void** source = stackalloc void*[3] { (void*)16, (void*)48, (void*)64 };
        void** target = stackalloc void*[3];
        Module1.ConstructAlbAt(null, (std.IntPointAllocator*)target, (std.IntPointAllocator*)source);
        Assert.True(target[1] == (void*)48 && target[2] == (void*)64);
        // The move leaves every source word null, so the source no longer refers to the moved
        // path.
        Assert.True(source[0] == null && source[1] == null && source[2] == null);
    }

    [Fact]
    public void RuntimeClassVariantTypeAndScopeDelete()
    {
        CRuntimeClass* runtimeClass = Module1.GetRuntimeClass4();
        // The first word of the runtime class points to its narrow class name.
        Assert.Equal("CObject", new string(*(sbyte**)runtimeClass));
        Assert.True(*(void**)((byte*)runtimeClass + 24) == null);
        int variant = 7;
        Assert.Equal(7, (int)Module1.GetRfcVariantType((RFC_Variant*)&variant));
        CAutoSelectionScope* scope = (CAutoSelectionScope*)Module1.@new(4);
        Module1.DeleteCAutoSelectionScope(scope, 1u);
        void** box = stackalloc void*[3] { null, null, null };
        // The three zeroed words form an empty vector, so no crossing is reported until an 8-byte
        // element is pushed; VectorTidy then releases that storage.
        Assert.False(Module1.HasCrossing((CCrossingBox*)box));
        void* crossed = (void*)8;
        Module1.VectorPushBack(box, &crossed, 8);
        Assert.True(Module1.HasCrossing((CCrossingBox*)box));
        Module1.VectorTidy(box, 8);
    }
}
