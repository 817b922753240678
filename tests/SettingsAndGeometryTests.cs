/*
 * Checks record helpers and a set of geometry and imaging helpers in Module1 on raw buffers.
 * Initializers must zero the records they are given, and copies must reproduce exact byte images
 * without writing past the record. Handle assignment must duplicate owned arrays and strings, and
 * destroy calls must leave the owning pointers null. Further tests cover design-standard
 * classification, the GDI+ encoder list queried size-first, a coincident-point tolerance that
 * scales with the coordinates, and the codes for where a point projects onto a segment.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class SettingsAndGeometryTests
{
    [Fact]
    public void SettingsStartZeroedAndCopiesCopyTheRecord()
    {
        byte* block = stackalloc byte[64];
        // Filling with 0xFF first shows that each initializer writes the zeros itself.
        new Span<byte>(block, 64).Fill(0xFF);
        Assert.True(Module1.ConstructPsoSetting((PSOSetting*)block) == (PSOSetting*)block);
        Assert.Equal(0, block[0]);
        new Span<byte>(block, 64).Fill(0xFF);
        Module1.InitializeSlopeSearchSetting((SlopeSearchSetting*)block);
        Assert.Equal(0, block[0]);
        new Span<byte>(block, 64).Fill(0xFF);
        Module1.ResetLimits((SL_LIMITS*)block);
        Assert.Equal(0, block[0]);

        byte* source = stackalloc byte[56];
        // The target is one byte longer and ends in a sentinel, which shows the copy stops at
        // exactly 56 bytes.
        byte* target = stackalloc byte[57];
        for (int i = 0; i < 56; i++) source[i] = (byte)(i + 1);
        target[56] = 0xEE;
        Assert.True(Module1.CopySearchFocus((SL_SEARCHFOCUS*)target, (SL_SEARCHFOCUS*)source) == (SL_SEARCHFOCUS*)target);
        Assert.Equal(new ReadOnlySpan<byte>(source, 56).ToArray(), new ReadOnlySpan<byte>(target, 56).ToArray());
        Assert.Equal(0xEE, target[56]);
    }

    [Fact]
    public void ArcPointAssignmentCopiesThePoints()
    {
        byte* src = stackalloc byte[40];
        byte* dest = stackalloc byte[40];
        new Span<byte>(src, 40).Clear();
        new Span<byte>(dest, 40).Clear();
        double* points = (double*)NativeMemory.Alloc(32);
        points[0] = 1; points[1] = 2; points[2] = 3; points[3] = 4;
        *(double**)(src + 8) = points;
        *(long*)(src + 16) = 2;
        // At offset 8 the source holds a pointer to 4 doubles, and at offset 16 it holds the count
        // 2. The copy gets its own array, so the pointers differ while the values match.
        Module1.AssignArcPointHandle((ArcPointHandle*)dest, (ArcPointHandle*)src);
        double* copied = *(double**)(dest + 8);
        Assert.True(copied != points);
        Assert.Equal(4.0, copied[3]);
        Assert.Equal(2, *(long*)(dest + 16));
        // Destroying nulls the array pointer and zeroes the count.
        Module1.DestroyArcPointHandle((ArcPointHandle*)dest);
        Assert.True(*(void**)(dest + 8) == null);
        Assert.Equal(0, *(long*)(dest + 16));
    }

    [Fact]
    public void CopyUpResourcesCopiesEachString()
    {
        void** source = stackalloc void*[3];
        void** target = stackalloc void*[3];
        source[0] = source[1] = source[2] = target[0] = target[1] = target[2] = null;
        foreach (string text in new[] { "clay", "sand" })
        {
            // VectorPushBack returns the address of a new 8-byte slot, which then receives an ANSI
            // string pointer.
            void** str = (void**)Module1.VectorPushBack(source, null, 8);
            *str = Marshal.StringToCoTaskMemAnsi(text).ToPointer();
        }
        void* silt = Marshal.StringToCoTaskMemAnsi("silt").ToPointer();
        Module1.PushBackElement((std.VectorBase*)source, (ATL.ElementBase*)&silt);
        // The local element is destroyed right after the push, yet the list still yields silt
        // later, so the pushed entry does not depend on it.
        Module1.DestroyElementString((ATL.ElementBase*)&silt);
        Module1.CopyUpResources((ElementListOwner*)target, (ElementListOwner*)source);
        // Copying into the same target twice still leaves 3 entries, so each copy replaces the
        // target's contents.
        Module1.CopyUpResources((ElementListOwner*)target, (ElementListOwner*)source);
        Assert.Equal(3ul, Module1.VectorCount(target, 8));
        Assert.Equal("silt", new string(((sbyte**)target[0])[2]));
        // The second string pointers differ between source and target, so each string is
        // duplicated.
        Assert.True(((void**)target[0])[1] != ((void**)source[0])[1]);
        Assert.Equal("sand", new string(((sbyte**)target[0])[1]));
        Module1.DestroyElementListHandle((ElementListHandle*)target);
        Assert.True(target[0] == null);
    }

    [Fact]
    public void DesignStandardsTellCustomFromStandard()
    {
        Assert.True(Module1.IsCustomDesignStandard(eDesignStandardType.eDesignStandard_CustomUser));
        Assert.True(Module1.IsCustomDesignStandard(eDesignStandardType.eDesignStandard_CustomCompany));
        // Values other than the two custom kinds, such as 7, are not custom.
        Assert.False(Module1.IsCustomDesignStandard((eDesignStandardType)7));

        void** standard = stackalloc void*[1];
        *standard = NativeMemory.AllocZeroed(4);
        // Destroying through the pointer slot leaves that slot null.
        Module1.DestroyDesignStandard((CDesignStandard*)standard);
        Assert.True(*standard == null);
    }

    [Fact]
    public void ImageEncodersAreListedAfterTheSizeQuery()
    {
        Assert.True(Module1.HasImageEncoders());
        uint count, size;
        // The size query returns the encoder count and the total bytes needed. A buffer one byte
        // short makes the list call return GenericError, while the exact size succeeds.
        Assert.Equal(Gdiplus.Status.Ok, Module1.GetImageEncodersSize(&count, &size));
        byte* buffer = (byte*)NativeMemory.Alloc(size);
        Assert.Equal(Gdiplus.Status.GenericError, Module1.GetImageEncoders(count, size - 1, (Gdiplus.ImageCodecInfo*)buffer));
        Assert.Equal(Gdiplus.Status.Ok, Module1.GetImageEncoders(count, size, (Gdiplus.ImageCodecInfo*)buffer));
        // Each encoder record is 104 bytes, with the MIME-type string pointer 64 bytes in; the
        // last record is expected to describe PNG.
        string png = new string(*(char**)(buffer + (count - 1) * 104 + 64));
        Assert.Equal("image/png", png);
        Assert.Equal(0x557CF406u, *(uint*)(buffer + (count - 1) * 104));
        // 3 pixels at 24 bits is 72 bits, or 9 bytes, and rounding up to a multiple of 4 gives 12.
        Assert.Equal(12, Module1.ComputeStrideBytes(3, 24));
    }

    [Fact]
    public void SegmentPointsCoincideWithinAScaledTolerance()
    {
        double x1 = 5000, y1 = 0, x2 = 5000.004, y2 = 0, x3 = 0.000002;
        // At x = 5000, a gap of 0.004 is within tolerance and counts as coincident. At the origin,
        // 0 and 0.000002 are reported as apart.
        Assert.Equal(1, Module1.AreSegmentPointsCoincident(null, &x1, &y1, &x2, &y2));
        Assert.Equal(0, Module1.AreSegmentPointsCoincident(null, &y1, &y1, &x3, &y2));
    }

    [Theory]
    [InlineData(1, 3, 2, 3.0, 1, 0)]
    [InlineData(-1, 1, 1, 1.4142135623730951, 0, 0)]
    [InlineData(6, 1, 3, 2.23606797749979, 4, 0)]
    public void ProjectionReportsWhereThePointFalls(double xp, double yp, int code, double distance, double xi, double yi)
    {
        double d, x, y;
        // The segment runs from (0,0) to (4,0). Code 2 means the point projects inside the
        // segment: (1,3) lands at (1,0), 3 away. Code 1 means before the start: (-1,1) is nearest
        // (0,0), sqrt 2 away. Code 3 means past the end: (6,1) is nearest (4,0), sqrt 5 away.
        Assert.Equal(code, Module1.ProjectPointOntoSegment(null, 0, 0, 4, 0, xp, yp, &d, &x, &y));
        Assert.Equal(distance, d, 12);
        Assert.Equal(xi, x, 12);
        Assert.Equal(yi, y, 12);
    }

    [Fact]
    public void ProjectionOntoAPointOrASlantedSegment()
    {
        double d, x, y;
        // A segment of zero length gives code 4 and the plain distance from (1,1) to (4,5), which
        // is a 3-4-5 triangle, so 5.
        Assert.Equal(4, Module1.ProjectPointOntoSegment(null, 1, 1, 1, 1, 4, 5, &d, &x, &y));
        Assert.Equal(5.0, d, 12);
        // A point on a slanted segment rounds its squared distance to a tiny negative value.
        Assert.Equal(2, Module1.ProjectPointOntoSegment(null, 0, 0, 2, 1, 1, 0.5, &d, &x, &y));
        Assert.Equal(0.0, d, 6);
    }
}
