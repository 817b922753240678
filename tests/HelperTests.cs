/*
 * Exercises Module1 helpers with Win32- and C-runtime-style signatures, which handle temp file
 * names, directory creation, message formatting, bounded memory moves and errno. Further tests
 * cover container resets, drawing-object handles, key state and Unix time. Strings cross as
 * unmanaged ANSI copies made by Text and read back with Read. Several tests reuse one stack block
 * under different struct casts, because the helpers only touch its pointer at offset 8 and counts
 * at 16 and 24.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class HelperTests
{
    /// <summary>
    /// Returns an unmanaged, null-terminated ANSI copy of s made with Marshal.StringToHGlobalAnsi.
    /// </summary>
    private static sbyte* Text(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);

    private static string Read(sbyte* s) => Marshal.PtrToStringAnsi((IntPtr)s);

    [Fact]
    public void TempFileNamesAreMadeInTheFolder()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        sbyte* name = stackalloc sbyte[260];
        // With unique 0, a value is generated and the file is created. The name joins the first
        // three prefix characters, the value in hex and ".TMP", so "abcd" yields "abc<hex>.TMP".
        uint unique = Module1.GetTempFileName(Text(folder), Text("abcd"), 0, name);
        Assert.NotEqual(0u, unique);
        Assert.True(File.Exists(Read(name)));
        Assert.Equal(Path.Combine(folder, "abc" + unique.ToString("X") + ".TMP"), Read(name));
        // A nonzero unique value is returned unchanged and used as the name, but no file is
        // created.
        Assert.Equal(0x1234u, Module1.GetTempFileName(Text(folder), Text("x"), 0x1234, name));
        Assert.EndsWith("x1234.TMP", Read(name));
        Assert.False(File.Exists(Read(name)));
        // A folder that does not exist makes the call return 0.
        Assert.Equal(0u, Module1.GetTempFileName(Text(Path.Combine(folder, "missing")), Text("x"), 0, name));
    }

    [Fact]
    public void CreateDirectoryOnlyOnce()
    {
        string path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "made");
        // The call returns nonzero when it creates the folder and 0 when the folder already
        // exists.
        Assert.NotEqual(0, Module1.CreateDirectory(Text(path), null));
        Assert.True(Directory.Exists(path));
        Assert.Equal(0, Module1.CreateDirectory(Text(path), null));
    }

    [Fact]
    public void FormatMessageFromStringOrSystem()
    {
        sbyte* buffer = stackalloc sbyte[64];
        // The return value counts characters without the terminator, so "hello" gives 5. A 5-byte
        // buffer leaves no room for the terminator, so the next call returns 0.
        Assert.Equal(5u, Module1.FormatMessage(0x400, Text("hello"), 0, 0, buffer, 64, null));
        Assert.Equal("hello", Read(buffer));
        Assert.Equal(0u, Module1.FormatMessage(0x400, Text("hello"), 0, 0, buffer, 5, null));
        sbyte* allocated = null;
        // With this flag value, the buffer argument receives a pointer to newly allocated text, so
        // the address of a pointer is passed. The system message for code 2 ends in CRLF.
        Assert.NotEqual(0u, Module1.FormatMessage(0x1100, null, 2, 0, (sbyte*)&allocated, 0, null));
        Assert.EndsWith("\r\n", Read(allocated));
    }

    [Fact]
    public void SafeMemoryMovesCheckBeforeCopying()
    {
        // The argument order is destination, destination size, source, count.
        byte* a = stackalloc byte[4] { 1, 2, 3, 4 };
        Assert.Equal(0, Module1.SafeMemoryMove(null, 0, null, 0));
        // The ranges overlap, so the move must copy as memmove does. Moving {1,2,3} one byte right
        // gives {1,1,2,3}.
        Assert.Equal(0, Module1.SafeMemoryMove(a + 1, 3, a, 3));
        Assert.Equal(new byte[] { 1, 1, 2, 3 }, new Span<byte>(a, 4).ToArray());
        // A destination of 2 bytes cannot take 3, so the call returns 34 and stores the same value
        // in errno.
        Assert.Equal(34, Module1.SafeMemoryCopy(a, 2, a + 1, 3));
        Assert.Equal(34, *Module1._errno());
        Assert.Equal(22, Module1.SafeMemoryMoveChecked(null, 4, a, 1));
        Assert.Equal(22, *Module1._errno());
    }

    [Fact]
    public void MathAndCharacterHelpers()
    {
        Assert.Equal(8f, Module1.pow(2f, 3));
        sbyte* s = Text("a,b");
        Assert.True(Module1._tcschr(s, ',') == s + 1);
        Assert.True(Module1._tcschr(s, ';') == null);
    }

    [Fact]
    public void ClearsEmptyTheArrays()
    {
        // The block is laid out as vtable, data pointer at 8, size at 16 and capacity at 24. Each
        // reset must free the data, null the pointer and zero the size.
        byte* array = stackalloc byte[40];
        *(void**)(array + 8) = Module1.malloc(3 * 224);
        *(long*)(array + 16) = 3;
        *(long*)(array + 24) = 3;
        *(int*)*(void**)(array + 8) = 5;
        Module1.ResetVariantArray((RFC_Variant_Array*)array);
        Assert.True(*(void**)(array + 8) == null);
        Assert.Equal(0L, *(long*)(array + 16));
        *(void**)(array + 8) = Module1.malloc(8);
        *(void**)*(void**)(array + 8) = Module1.malloc(1);
        *(long*)(array + 16) = 1;
        Module1.ClearStringArray((CStringArray*)array);
        Assert.Equal(0L, *(long*)(array + 16));
        *(void**)(array + 8) = Module1.malloc(8);
        Module1.DestroyUtHandle((UtHandle*)array);
        Assert.True(*(void**)(array + 8) == null);
        *(void**)(array + 8) = Module1.malloc(8);
        Module1.DestroyUuHandle((UuHandle*)array);
        Assert.True(*(void**)(array + 8) == null);
    }

    [Fact]
    public void InsertValueShiftsTheTail()
    {
        // The vector is three null pointers, begin/end/capacity, and VectorPushBack appends 8-byte
        // values to it.
        double** v = stackalloc double*[3] { null, null, null };
        double one = 1, three = 3, two = 2;
        Module1.VectorPushBack(v, &one, 8);
        Module1.VectorPushBack(v, &three, 8);
        double* where = v[0] + 1;
        double* result;
        // The call inserts 2 before 3, shifts the tail right, and writes into result a pointer to
        // the new element.
        Module1.InsertValue((std.DoubleCursor*)v, (std.Record8Slot134*)&result, *(std.Record8Slot112*)&where, &two);
        Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new Span<double>(v[0], 3).ToArray());
        Assert.True(result == v[0] + 1);
    }

    [Fact]
    public void DrawingObjectsAttachTheirHandles()
    {
        byte* brush = stackalloc byte[16];
        // The handle is stored at offset 8 of the object, and GetPenFromHandle maps it back to the
        // same object.
        Assert.Equal(1, Module1.AttachSolidBrush((CBrush*)brush, 0xFF));
        Assert.True(Module1.GetPenFromHandle(*(HPEN__**)(brush + 8)) == brush);
        Assert.Equal(0, Module1.AttachHatchBrush((CBrush*)brush, 9, 0));
        byte* menu = stackalloc byte[16];
        Assert.Equal(1, Module1.LoadMenuResource((CMenu*)menu, 0x10065));
        Assert.True(*(void**)(menu + 8) != null);
    }

    [Fact]
    public void AltIsKey18AndTimeIsNow()
    {
        // Only key 18 makes IsAltDown true. The set is cleared afterwards so that later tests
        // start with no keys down.
        Module1.StandInKeysDown.Add(4);
        Assert.False(Module1.IsAltDown());
        Module1.StandInKeysDown.Add(18);
        Assert.True(Module1.IsAltDown());
        Assert.False(Module1.IsShiftDown());
        Module1.StandInKeysDown.Clear();
        long t;
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // GetUnixTime returns the seconds and also stores them through its pointer. The ±2 s
        // window absorbs a clock tick during the call.
        Assert.InRange(Module1.GetUnixTime(&t), now - 2, now + 2);
        Assert.InRange(t, now - 2, now + 2);
    }
}
