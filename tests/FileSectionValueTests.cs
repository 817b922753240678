/*
 * Tests that read typed values out of a name=value text section and check header matching. Str
 * builds narrow strings in the pointer-to-text layout the native code expects, and sections use
 * the same layout. Each reader returns false and leaves its output untouched when the name is
 * absent or the value does not parse.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class FileSectionValueTests
{
    /// <summary>A CString: one 8-byte slot holding a pointer to narrow text, both from the native heap that free uses.</summary>
    internal static ATL.ElementBase* Str(string text)
    {
        // Latin-1 keeps one byte per character, so U+00A0 stays the single byte 0xA0, and the
        // terminator is added explicitly.
        byte[] bytes = System.Text.Encoding.Latin1.GetBytes(text + "\0");
        sbyte** slot = (sbyte**)NativeMemory.AllocZeroed(8);
        *slot = (sbyte*)NativeMemory.Alloc((nuint)bytes.Length);
        Marshal.Copy(bytes, 0, (System.IntPtr)(*slot), bytes.Length);
        return (ATL.ElementBase*)slot;
    }

    private static RFC_FileExtractString* Section(string text) => (RFC_FileExtractString*)Str(text);

    [Fact]
    public void IntValuePresentAbsentZeroAndNegative()
    {
        // Entries are separated by a space, a newline and a comma.
        RFC_FileExtractString* section = Section("alpha=12 zero=0\nneg=-5,word=abc");
        int val = 99;
        Assert.True(Module1.TryReadIntValue(section, Str("alpha"), &val));
        Assert.Equal(12, val);
        Assert.True(Module1.TryReadIntValue(section, Str("zero"), &val));
        Assert.Equal(0, val);
        Assert.True(Module1.TryReadIntValue(section, Str("neg"), &val));
        Assert.Equal(-5, val);
        val = 99;
        Assert.False(Module1.TryReadIntValue(section, Str("beta"), &val));
        Assert.False(Module1.TryReadIntValue(section, Str("word"), &val));
        // An absent name and a non-numeric value both leave val at 99.
        Assert.Equal(99, val);
    }

    [Fact]
    public void NameMustMatchWholeEntryName()
    {
        RFC_FileExtractString* section = Section("ab=1 a=2");
        int val = 0;
        // "a" matches the second entry, not the tail of "ab", and "b" inside "ab" is not found.
        Assert.True(Module1.TryReadIntValue(section, Str("a"), &val));
        Assert.Equal(2, val);
        Assert.False(Module1.TryReadIntValue(section, Str("b"), &val));
        // An empty value does not read the next entry.
        section = Section("a=1 empty= 5");
        Assert.False(Module1.TryReadIntValue(section, Str("empty"), &val));
        Assert.False(Module1.TryReadUIntValue(section, Str("empty"), (uint*)&val));
        // val still holds 2 from the earlier read.
        Assert.Equal(2, val);
    }

    [Fact]
    public void UnsignedReadsRejectMinusAndKeepFullRange()
    {
        RFC_FileExtractString* section = Section("big=4000000000 huge=18446744073709551615 minus=-1 zero=0 text=x");
        uint u = 7;
        ulong ul = 7;
        // 4,000,000,000 exceeds the int range but fits in uint; −1 is rejected rather than
        // wrapped.
        Assert.True(Module1.TryReadUIntValue(section, Str("big"), &u));
        Assert.Equal(4000000000u, u);
        Assert.False(Module1.TryReadUIntValue(section, Str("minus"), &u));
        Assert.False(Module1.TryReadUIntValue(section, Str("text"), &u));
        Assert.True(Module1.TryReadUIntValue(section, Str("zero"), &u));
        Assert.Equal(0u, u);
        Assert.True(Module1.TryReadULongValue(section, Str("huge"), &ul));
        Assert.Equal(ulong.MaxValue, ul);
        Assert.False(Module1.TryReadULongValue(section, Str("minus"), &ul));
    }

    [Fact]
    public void LongAndAsciiReads()
    {
        RFC_FileExtractString* section = Section("n=-42 m=17 z=0 t=q b=3000000000");
        long l = 0;
        int i = 0;
        Assert.True(Module1.TryReadLongValue(section, Str("n"), &l));
        Assert.Equal(-42L, l);
        // 3,000,000,000 is outside the int range and is read whole into the long.
        Assert.True(Module1.TryReadLongValue(section, Str("b"), &l));
        Assert.Equal(3000000000L, l);
        Assert.True(Module1.TryReadIntFromAscii(section, Str("m"), &i));
        Assert.Equal(17, i);
        Assert.True(Module1.TryReadIntFromAscii(section, Str("z"), &i));
        Assert.Equal(0, i);
        Assert.False(Module1.TryReadIntFromAscii(section, Str("t"), &i));
    }

    [Theory]
    [InlineData("  [HDR] ", "[HDR", true)]
    [InlineData("[HDR]x", "[HDR", false)]
    [InlineData("[HDR", "[HDR", true)]
    [InlineData("[HD", "[HDR", false)]
    [InlineData("   ", "", true)]
    [InlineData("   ", "[HDR", false)]
    [InlineData("\u00a0[HDR]", "[HDR", true)]
    public void StartsWithHeaderSkipsBlanksAndOneTrailingCharacter(string text, string header, bool expected)
    {
        // Leading blanks, including the non-breaking space, are skipped. One character may follow
        // the header, so "[HDR]" matches "[HDR" while "[HDR]x" does not. Blank text matches an
        // empty header.
        Assert.Equal(expected, Module1.StartsWithHeader(Str(text), Str(header)));
    }
}
