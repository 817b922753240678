/*
 * Exercises native string, BSTR, VARIANT, handle, GUID, exception-pointer and archive helpers by
 * laying out their native shapes in raw memory and checking words after each call. Several tests
 * build narrow strings with FileSectionValueTests.Str and read them back with Text. Copy helpers
 * are checked for new storage with the same contents, and move helpers for emptied sources.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ComAndStringTests
{
    /// <summary>
    /// Reads the first pointer-sized word of a string object as a zero-terminated narrow string.
    /// </summary>
    private static string Text(void* str) => new string(*(sbyte**)str);

    [Fact]
    public void CopyBstrKeepsEmbeddedZeros()
    {
        sbyte* bytes = stackalloc sbyte[3] { (sbyte)'a', 0, (sbyte)'b' };
        char* bstr = Module1.SysAllocStringByteLen(bytes, 3);
        // CopyBstr takes the address of the BSTR variable, not the BSTR itself.
        char* copy = Module1.CopyBstr((ComBstr*)&bstr);
        Assert.True(copy != bstr);
        // The byte length comes from the allocation, so the embedded zero does not cut the copy
        // short.
        Assert.Equal(3u, Module1.SysStringByteLen(copy));
        Assert.Equal(new byte[] { 97, 0, 98 }, new ReadOnlySpan<byte>(copy, 3).ToArray());
        Assert.False(Module1.IsBstrNull((ComBstr*)&bstr));

        char* none = null;
        // A null BSTR copies to null rather than to an empty allocation.
        Assert.True(Module1.CopyBstr((ComBstr*)&none) == null);
        Assert.True(Module1.IsBstrNull((ComBstr*)&none));
    }

    [Fact]
    public void CopyVariantCopiesItsString()
    {
        // A VARIANT is laid out as 24 zeroed bytes, with the type in the first ushort and the
        // value starting at offset 8.
        byte* src = stackalloc byte[24];
        byte* dest = stackalloc byte[24];
        new Span<byte>(src, 24).Clear();
        new Span<byte>(dest, 24).Clear();
        *(ushort*)src = 8;
        fixed (char* text = "hi")
        {
            *(char**)(src + 8) = Module1.SysAllocStringByteLen((sbyte*)text, 4);
        }
        Assert.Equal(0, Module1.CopyVariant((ATL.CComVariant*)dest, (tagVARIANT*)src));
        Assert.Equal(8, *(ushort*)dest);
        char* copied = *(char**)(dest + 8);
        // The copy owns a new BSTR instead of sharing the source pointer.
        Assert.True(copied != *(char**)(src + 8));
        Assert.Equal("hi", new string(copied, 0, 2));

        *(ushort*)src = 3;
        *(int*)(src + 8) = 42;
        Assert.Equal(0, Module1.CopyVariant((ATL.CComVariant*)dest, (tagVARIANT*)src));
        Assert.Equal(3, *(ushort*)dest);
        // An int-typed variant is copied by value at the same offset.
        Assert.Equal(42, *(int*)(dest + 8));
    }

    [Fact]
    public void HandlesCriticalSectionsGuidsAndExceptionPointers()
    {
        byte* section = stackalloc byte[40];
        Assert.Equal(0, Module1.InitCriticalSectionObject((ATL.CComCriticalSection*)section));
        Assert.Equal(0, Module1.TermCriticalSectionObject((ATL.CComCriticalSection*)section));

        // Handles are GCHandles of streams; assigning closes the one the target held.
        MemoryStream first = new MemoryStream(), second = new MemoryStream();
        // moved keeps the original value of b, so the move into a can still be checked after b is
        // cleared.
        void* a = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(first)), b = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(second)), moved = b;
        Module1.AssignHandle((ATL.CHandle*)&a, (ATL.CHandle*)&b);
        // Assigning moves b's handle into a, clears b, and closes the stream that a held before.
        Assert.True(a == moved && b == null && !first.CanRead);
        Module1.AssignHandle((ATL.CHandle*)&a, (ATL.CHandle*)&a);
        // Self-assignment leaves the handle in place and does not close its stream.
        Assert.True(a == moved && second.CanRead);
        Assert.Equal(1, Module1.CloseHandle(a));
        Module1.AttachHandle((ATL.CHandle*)&b, (void*)3);
        // Detaching returns the attached value and leaves the handle empty.
        Assert.True(Module1.DetachHandle((ATL.CHandle*)&b) == (void*)3 && b == null);

        Guid g1 = Guid.NewGuid(), g2 = g1, g3 = Guid.NewGuid();
        Assert.True(Module1.AreGuidsEqual((_GUID*)&g1, (_GUID*)&g2));
        Assert.False(Module1.AreGuidsEqual((_GUID*)&g1, (_GUID*)&g3));

        long* count = (long*)NativeMemory.Alloc(8);
        *count = 1;
        // The second word points to a count that the helpers adjust, while the first word stays
        // zero.
        IntPtr* p1 = stackalloc IntPtr[2] { IntPtr.Zero, (IntPtr)count };
        IntPtr* p2 = stackalloc IntPtr[2];
        p2[0] = p2[1] = IntPtr.Zero;
        Module1.AssignExceptionPtr((std.exception_ptr*)p2, (std.exception_ptr*)p1);
        // Assigning shares the count, raising it from 1 to 2; destroying p1 then lowers it back to
        // 1 and clears p1's count pointer.
        Assert.Equal(2, *count);
        Module1.DestroyExceptionPtr((std.exception_ptr*)p1);
        Assert.Equal(1, *count);
        Assert.Equal(IntPtr.Zero, p1[1]);
    }

    [Fact]
    public void StringEqualsComparesNarrowText()
    {
        void* a = FileSectionValueTests.Str("slope"), b = FileSectionValueTests.Str("slope"), c = FileSectionValueTests.Str("slopes");
        Assert.True(Module1.StringEquals((ATL.ElementBase*)a, (ATL.ElementBase*)b));
        Assert.False(Module1.StringEquals((ATL.ElementBase*)a, (ATL.ElementBase*)c));
        // This overload compares against a raw narrow string, so "slopes" equals itself but not
        // "slope".
        Assert.True(Module1.StringEquals((ATL.ElementBase*)c, *(sbyte**)c));
        Assert.False(Module1.StringEquals((ATL.ElementBase*)a, *(sbyte**)c));
    }

    [Fact]
    public void FindDelimitedTokenWalksTheTokens()
    {
        void* source = FileSectionValueTests.Str("a,b;;c");
        void* token = FileSectionValueTests.Str("");
        // The explicit zero ends the delimiter set for the native side.
        fixed (byte* delimiters = ",;\0"u8)
        {
            var tokens = new System.Collections.Generic.List<string>();
            int offset = 0;
            // Each call writes the next token into token and returns the offset to resume from,
            // and a negative result ends the walk. Two adjacent delimiters yield an empty token.
            while ((offset = Module1.FindDelimitedToken((ATL.ElementBase*)source, (sbyte*)delimiters, offset, (ATL.ElementBase*)token)) >= 0)
            {
                tokens.Add(Text(token));
            }
            Assert.Equal(new[] { "a", "b", "", "c" }, tokens);
            // The failing final call leaves the token empty.
            Assert.Equal("", Text(token));
        }
        Assert.Equal("a,b;;c", Text(source));
    }

    [Fact]
    public void StringManagerIsOneAndStringArraysCopyDeeply()
    {
        Module1.InitStringMgrOnce();
        Assert.True(Module1.GetStringManager() != null);
        Assert.True(Module1.GetStringManager() == Module1.GetStringManager());
        void* held = FileSectionValueTests.Str("held");
        Module1.ReleaseSimpleString((ATL.SimpleStringHolder*)held);
        // Releasing clears the holder's string pointer.
        Assert.True(*(void**)held == null);

        byte* src = stackalloc byte[40];
        byte* dest = stackalloc byte[40];
        new Span<byte>(src, 40).Clear();
        new Span<byte>(dest, 40).Clear();
        void** items = (void**)NativeMemory.Alloc(16);
        items[0] = *(void**)FileSectionValueTests.Str("x");
        items[1] = *(void**)FileSectionValueTests.Str("yz");
        *(void***)(src + 8) = items;
        *(long*)(src + 16) = 2;
        Module1.AssignCopyStringArray((CCopyStringArray*)dest, (CCopyStringArray*)src);
        Assert.Equal(2, *(long*)(dest + 16));
        void** copied = *(void***)(dest + 8);
        // A deep copy gives each element its own string storage.
        Assert.True(copied[1] != items[1]);
        Assert.Equal("yz", Text(&copied[1]));

        // A vector of strings that grows copies them into new storage that holds no strings yet.
        ATL.ElementBase* grown = Module1.AllocateElementArray(null, 2);
        // The 0xCD fill makes the new slots garbage, so MoveElementRange must construct each
        // string rather than assign over an existing one.
        new Span<byte>(grown, 16).Fill(0xCD);
        Module1.MoveElementRange(null, (ATL.ElementBase*)items, (ATL.ElementBase*)(items + 2), grown);
        // The second 8-byte element slot now holds "yz".
        Assert.Equal("yz", Text((byte*)grown + 8));
    }

    [Fact]
    public void ReadArchiveExactReadsAllOrThrowsEndOfFile()
    {
        byte* data = stackalloc byte[3] { 1, 2, 3 };
        CArchive* archive = (CArchive*)NativeMemory.AllocZeroed((nuint)sizeof(CArchive));
        archive->m_lpBufCur = data;
        archive->m_lpBufMax = data + 3;
        byte* into = stackalloc byte[4];
        Module1.ReadArchiveExact(archive, into, 2);
        Assert.Equal(2, into[1]);
        // Only one byte is left in the three-byte buffer, so asking for two throws with cause 3.
        var e = Assert.Throws<ArchiveException>(() => Module1.ReadArchiveExact(archive, into, 2));
        Assert.Equal(3, e.Cause);
    }
}
