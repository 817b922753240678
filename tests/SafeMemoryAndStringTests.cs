/*
 * Tests Module1's byte and string helpers on stack buffers. These are a bounds-checked copy that
 * reports failures through its return value and errno, an overlapping move, a case-insensitive
 * compare, substring search, a length-limited string copy, zlib's bit reversal, and zlib's zeroed
 * allocation.
 */
using System;
using System.Text;
using Xunit;

public unsafe class SafeMemoryAndStringTests
{
    /// <summary>
    /// Writes the text as ASCII into the caller's buffer and adds a zero terminator, so the buffer
    /// must hold the text length plus one byte.
    /// </summary>
    private static sbyte* Ansi(string text, byte* buffer)
    {
        int n = Encoding.ASCII.GetBytes(text, new Span<byte>(buffer, text.Length));
        buffer[n] = 0;
        return (sbyte*)buffer;
    }

    [Fact]
    public void SafeMemoryCopy4CopiesOrSetsErrno()
    {
        byte* source = stackalloc byte[4] { 1, 2, 3, 4 };
        byte* destination = stackalloc byte[4];
        Assert.Equal(0, Module1.SafeMemoryCopy4(destination, 4, source, 4));
        Assert.Equal(4, destination[3]);
        Assert.Equal(0, Module1.SafeMemoryCopy4(null, 0, null, 0));
        destination[0] = 9;
        // A destination size of 3 with a count of 4 returns 34, also left in errno, and does not
        // touch the destination. A null destination or source with a nonzero size returns 22.
        Assert.Equal(34, Module1.SafeMemoryCopy4(destination, 3, source, 4));
        Assert.Equal(34, *Module1._errno());
        Assert.Equal(9, destination[0]);
        Assert.Equal(22, Module1.SafeMemoryCopy4(null, 4, source, 4));
        Assert.Equal(22, *Module1._errno());
        Assert.Equal(22, Module1.SafeMemoryCopy4(destination, 4, null, 4));
    }

    [Fact]
    public void MoveBytesHandlesOverlap()
    {
        byte* bytes = stackalloc byte[6] { 1, 2, 3, 4, 5, 6 };
        // Source and destination overlap by two bytes. The result 1,2,1,2,3,4 is what a copy
        // through a temporary gives; a plain forward copy would repeat 1,2 into the last pair.
        Module1.MoveBytes((sbyte*)bytes + 2, (sbyte*)bytes, 4);
        Assert.Equal(new byte[] { 1, 2, 1, 2, 3, 4 }, new Span<byte>(bytes, 6).ToArray());
    }

    [Fact]
    public void StringHelpersCompareFindAndCopy()
    {
        byte* a = stackalloc byte[32];
        byte* b = stackalloc byte[32];
        Assert.Equal(0, Module1._tcsicmp(Ansi("Slope", a), Ansi("sLOPE", b)));
        Assert.True(Module1._tcsicmp(Ansi("abc", a), Ansi("ABD", b)) < 0);
        Assert.True(Module1._tcsicmp(Ansi("abcd", a), Ansi("ABC", b)) > 0);
        sbyte* text = Ansi("water table", a);
        Assert.True(Module1.FindSubstring(text, Ansi("table", b)) == text + 6);
        Assert.True(Module1.FindSubstring(text, Ansi("tables", b)) == null);
        byte* copy = stackalloc byte[8];
        new Span<byte>(copy, 8).Fill((byte)'#');
        // A short source is zero-padded up to the count of 5, and the sixth byte keeps its '#'.
        Module1.CopyStringLimited((sbyte*)copy, Ansi("ab", a), 5);
        Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0, 0, 0, (byte)'#' }, new Span<byte>(copy, 6).ToArray());
        // A long source is cut to exactly 3 bytes with no terminator added; the zero that follows
        // abc was written by the padding of the earlier call.
        Module1.CopyStringLimited((sbyte*)copy, Ansi("abcdefg", a), 3);
        Assert.Equal(new byte[] { (byte)'a', (byte)'b', (byte)'c', 0 }, new Span<byte>(copy, 4).ToArray());
    }

    [Fact]
    public void BitReverseAndZlibMemory()
    {
        // The low len bits are mirrored: with 4 bits 0011 becomes 1100, and with 5 bits 01101
        // becomes 10110.
        Assert.Equal(0b1100u, Module1.bi_reverse(0b0011u, 4));
        Assert.Equal(0b10110u, Module1.bi_reverse(0b01101u, 5));
        Assert.Equal(1u, Module1.bi_reverse(1u, 0));
        // 10 items of 4 bytes make 40 zeroed bytes, so the last byte, index 39, reads 0.
        byte* block = (byte*)Module1.zcalloc(null, 10, 4);
        Assert.Equal(0, block[39]);
        Module1.FreeZlibMemory(null, block);
    }
}
