/*
 * Checks the HRESULT check, a _variant_t copy, a bounded memory copy that reports errors through
 * its return code and errno, and a helper that clears three flags.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ComResultTests
{
    [Fact]
    public void ThrowIfFailedRaisesOnlyNegativeCodes()
    {
        Module1.ThrowIfFailed(0);
        // Positive codes such as 1 pass just like zero; only negative codes throw.
        Module1.ThrowIfFailed(1);
        COMException error = Assert.Throws<COMException>(() => Module1.ThrowIfFailed(unchecked((int)0x80004005)));
        Assert.Equal(unchecked((int)0x80004005), error.ErrorCode);
    }

    [Fact]
    public void CopyVariantCopiesAString()
    {
        byte* source = stackalloc byte[24];
        byte* target = stackalloc byte[24];
        // The 0xCD fill shows that the copy does not depend on the target's earlier bytes.
        new Span<byte>(target, 24).Fill(0xCD);
        *(ushort*)source = 8;
        IntPtr text = Marshal.StringToBSTR("clay\0layer");
        *(IntPtr*)(source + 8) = text;
        // CopyVariant returns its target pointer.
        Assert.True(Module1.CopyVariant((_variant_t*)target, (_variant_t*)source) == (_variant_t*)target);
        Assert.Equal(8, *(ushort*)target);
        IntPtr copy = *(IntPtr*)(target + 8);
        Assert.NotEqual(text, copy);
        // The BSTR's length prefix carries the copy past the embedded zero.
        Assert.Equal("clay\0layer", Marshal.PtrToStringBSTR(copy));
        Marshal.FreeBSTR(text);
        Marshal.FreeBSTR(copy);
    }

    [Fact]
    public void SafeMemoryCopy2CopiesOrReportsTheFault()
    {
        byte* source = stackalloc byte[4] { 1, 2, 3, 4 };
        byte* target = stackalloc byte[4];
        // A null copy of zero bytes succeeds.
        Assert.Equal(0, Module1.SafeMemoryCopy2(null, 0, null, 0));
        Assert.Equal(0, Module1.SafeMemoryCopy2(target, 4, source, 4));
        Assert.Equal(4, target[3]);
        // A 3-byte destination for a 4-byte copy returns 34 and also stores 34 in errno; a null
        // source returns and stores 22.
        Assert.Equal(34, Module1.SafeMemoryCopy2(target, 3, source, 4));
        Assert.Equal(34, *Module1._errno());
        Assert.Equal(22, Module1.SafeMemoryCopy2(target, 4, null, 4));
        Assert.Equal(22, *Module1._errno());
    }

    [Fact]
    public void ClearBoolFlagsClearsAllThree()
    {
        bool* flags = stackalloc bool[3] { true, true, true };
        Module1.ClearBoolFlags(flags, flags + 1, flags + 2);
        Assert.Equal(new[] { false, false, false }, new[] { flags[0], flags[1], flags[2] });
    }
}
