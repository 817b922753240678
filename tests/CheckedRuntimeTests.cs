using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CheckedRuntimeTests
{
    /// <summary>
    /// Code every checked operation returns when the result does not fit; the output is then left
    /// as it was.
    /// </summary>
    private const int Overflow = -2147024362;

    [Fact]
    public void HResultFromWin32MapsPositiveCodesAndPassesTheRest()
    {
        // A positive Win32 code gets the 0x8007 prefix, so 5 becomes 0x80070005. Zero stays 0, and
        // a value whose high bit is already set passes through unchanged.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));
    }

    [Fact]
    public void CheckedOperationsStoreOnlyWhatFits()
    {
        uint u = 7;
        // 65536 * 65536 = 2^32 is one past uint.MaxValue and is refused, while 65535 * 65537 =
        // 2^32 - 1 fits exactly.
        Assert.Equal(Overflow, Module1.MultiplyChecked32(&u, 65536, 65536));
        Assert.Equal(7u, u);
        Assert.Equal(0, Module1.MultiplyChecked32(&u, 65535, 65537));
        Assert.Equal(uint.MaxValue, u);

        ulong l = 7;
        // 2 * 2^63 = 2^64 overflows, and 2 * (2^63 - 1) = 2^64 - 2 is the largest even product
        // that fits.
        Assert.Equal(Overflow, Module1.MultiplyChecked64(&l, 2, 9223372036854775808));
        Assert.Equal(7ul, l);
        Assert.Equal(0, Module1.MultiplyChecked64(&l, 2, 9223372036854775807));
        Assert.Equal(ulong.MaxValue - 1, l);
        // A zero factor gives 0 even with ulong.MaxValue as the other operand.
        Assert.Equal(0, Module1.MultiplyChecked64(&l, 0, ulong.MaxValue));
        Assert.Equal(0ul, l);

        Assert.Equal(Overflow, Module1.AddChecked32(&u, uint.MaxValue, 1));
        Assert.Equal(0, Module1.AddChecked32(&u, uint.MaxValue - 1, 1));
        Assert.Equal(uint.MaxValue, u);
        Assert.Equal(Overflow, Module1.AddChecked64(&l, ulong.MaxValue, 1));
        Assert.Equal(0, Module1.AddChecked64(&l, ulong.MaxValue - 1, 1));
        Assert.Equal(ulong.MaxValue, l);

        int i = 7;
        // The signed add refuses int.MaxValue + 1 and keeps 7 in the output.
        Assert.Equal(Overflow, Module1.AddCheckedInt32(&i, int.MaxValue, 1));
        Assert.Equal(7, i);
        Assert.Equal(0, Module1.AddCheckedInt32(&i, int.MaxValue - 1, 1));
        Assert.Equal(int.MaxValue, i);
        // A negative operand is handled as signed: -1 + 5 = 4.
        Assert.Equal(0, Module1.AddCheckedInt32(&i, -1, 5));
        Assert.Equal(4, i);
        // -65536 * 32769 falls below int.MinValue, while -65536 * 32768 = -2^31 is exactly
        // int.MinValue and fits.
        Assert.Equal(Overflow, Module1.MultiplyIntChecked(&i, -65536, 32769));
        Assert.Equal(0, Module1.MultiplyIntChecked(&i, -65536, 32768));
        Assert.Equal(int.MinValue, i);

        // This variant returns the sum instead of a code and throws COMException carrying the
        // overflow code.
        Assert.Equal(ulong.MaxValue, Module1.AddUlongChecked(ulong.MaxValue - 1, 1));
        Assert.Equal(Overflow, Assert.Throws<COMException>(() => Module1.AddUlongChecked(ulong.MaxValue, 1)).HResult);
    }

    [Fact]
    public void AlignUpRoundsToThePowerOfTwo()
    {
        // An already aligned value is returned as it is, not bumped to the next multiple.
        Assert.Equal(16, Module1.AlignUp(10, 8));
        Assert.Equal(16, Module1.AlignUp(16, 8));
    }

    [Fact]
    public void ThrowHResultTellsOutOfMemoryFromOleCodes()
    {
        // This code becomes OutOfMemoryException, and any other failure code becomes a
        // COMException carrying that code.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowHResult(-2147024882));
        Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module1.ThrowHResult(unchecked((int)0x80004005))).HResult);
    }

    [Fact]
    public void ThrowLastWin32ErrorCarriesTheMappedCode()
    {
        // ThrowLastWin32Error reads the last P/Invoke error and maps it the same way as
        // HRESULT_FROM_WIN32.
        Marshal.SetLastPInvokeError(5);
        Assert.Equal(unchecked((int)0x80070005), Assert.Throws<COMException>(Module1.ThrowLastWin32Error).HResult);
    }

    [Fact]
    public void RaiseNoArgExceptionRaisesTheCodeWithoutArguments()
    {
        var e = Assert.Throws<RaisedException>(() => Module1.RaiseNoArgException(0xE0000001, 1));
        Assert.Equal(0xE0000001, e.Code);
        Assert.Equal(1u, e.Flags);
        Assert.Empty(e.Arguments);
    }

    [Fact]
    public void AfxCrtErrorCheckReturnsOrThrowsByCode()
    {
        // Codes 0 and 80 come back unchanged, while 12 throws OutOfMemoryException and 34 and 2
        // throw ArgumentException.
        Assert.Equal(0, Module1.AfxCrtErrorCheck(0));
        Assert.Equal(80, Module1.AfxCrtErrorCheck(80));
        Assert.Throws<OutOfMemoryException>(() => Module1.AfxCrtErrorCheck(12));
        Assert.Throws<ArgumentException>(() => Module1.AfxCrtErrorCheck(34));
        Assert.Throws<ArgumentException>(() => Module1.AfxCrtErrorCheck(2));
    }

    [Fact]
    public void CheckedCopiesMoveWhatFitsAndRefuseWhatDoesNot()
    {
        byte* buffer = stackalloc byte[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
        // The ranges overlap, and the result shows source bytes are read before they are
        // overwritten. A forward byte-by-byte copy would give 1,2,1,2,1,2,1,2.
        Assert.Equal(0, Module1.MemMoveChecked(buffer + 2, 6, buffer, 6));
        Assert.Equal(new byte[] { 1, 2, 1, 2, 3, 4, 5, 6 }, new ReadOnlySpan<byte>(buffer, 8).ToArray());
        // Null pointers with a zero count are a successful no-op.
        Assert.Equal(0, Module1.MemMoveChecked(null, 0, null, 0));

        byte* small = stackalloc byte[2] { 9, 9 };
        // Asking for 3 bytes into a 2-byte destination returns 34, sets errno to 34 and leaves the
        // destination untouched.
        Assert.Equal(34, Module1.MemMoveChecked(small, 2, buffer, 3));
        Assert.Equal(34, *Module1._errno());
        Assert.Equal(9, small[0]);
        // The Move and Copy variants throw ArgumentException instead of returning the code. A null
        // source with a nonzero count sets errno to 22.
        Assert.Throws<ArgumentException>(() => Module1.MoveMemoryChecked(small, 2, buffer, 3));
        Assert.Throws<ArgumentException>(() => Module1.CopyMemoryChecked(small, 2, null, 1));
        Assert.Equal(22, *Module1._errno());
        Module1.CopyMemoryChecked(small, 2, buffer, 2);
        Assert.Equal(2, small[1]);
        // CopyMemorySafe returns codes, and its refused calls keep the 3, 4 copied here.
        Assert.Equal(0, Module1.CopyMemorySafe(small, 2, buffer + 4, 2));
        Assert.Equal(34, Module1.CopyMemorySafe(small, 2, buffer, 3));
        Assert.Equal(22, Module1.CopyMemorySafe(small, 2, null, 1));
        Assert.Equal(new byte[] { 3, 4 }, new ReadOnlySpan<byte>(small, 2).ToArray());
    }
}
