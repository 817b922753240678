/*
 * Drives Module1's zip writer and reader through their handles. CreateZip and OpenZip take a file
 * name, a memory block or a stream handle. They return an HZIP__ whose first int is 2 for a writer
 * and 1 for a reader, and whose field at offset 8 reaches the TZip or TUnzip state. CloseZ and
 * CloseU delete that state and then the handle. Archives made with System.IO.Compression or
 * written field by field are read back through unzGetCurrentFileInfo. The writer's raw write and
 * read paths are checked for byte counts, a full memory block and the running CRC.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class ZipArchiveTests
{
    private static string TempPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");

    private static TZip* ZipOf(HZIP__* handle) => *(TZip**)((byte*)handle + 8);

    /// <summary>
    /// For a reader, the word at offset 8 points to the TUnzip, and the TUnzip's first field points
    /// to the unz_s.
    /// </summary>
    private static unz_s* UnzOf(HZIP__* handle) => *(unz_s**)*(void**)((byte*)handle + 8);

    private static HZIP__* WithName(string name, Func<IntPtr, IntPtr> open)
    {
        // The native calls take an ANSI name, and the copy is freed once the open returns or
        // throws.
        IntPtr ansi = Marshal.StringToHGlobalAnsi(name);
        try
        {
            return (HZIP__*)open(ansi);
        }
        finally
        {
            Marshal.FreeHGlobal(ansi);
        }
    }

    private static void CloseZ(HZIP__* handle)
    {
        Module1.DeleteTZip(ZipOf(handle), 1u);
        Module1.delete(handle);
    }

    private static void CloseU(HZIP__* handle)
    {
        Module1.DeleteTUnzip(*(TUnzip**)((byte*)handle + 8), 1u);
        Module1.delete(handle);
    }

    private static byte[] SampleZip()
    {
        MemoryStream memory = new MemoryStream();
        // leaveOpen true keeps the MemoryStream usable after the archive is disposed. Disposing
        // writes the central directory, so ToArray returns a complete archive.
        using (ZipArchive archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
        {
            // The first entry holds 1000 compressible bytes and a comment, and the second entry is
            // empty.
            ZipArchiveEntry entry = archive.CreateEntry("docs/readme.txt");
            entry.Comment = "first";
            using (Stream stream = entry.Open())
            {
                stream.Write(Encoding.ASCII.GetBytes(new string('a', 1000)));
            }
            archive.CreateEntry("second.txt");
        }
        return memory.ToArray();
    }

    [Fact]
    public void CreateZipOnDiskAndInMemoryGivesZipHandlesThatFinishAsArchives()
    {
        string path = TempPath();
        HZIP__* onDisk = WithName(path, name => (IntPtr)Module1.CreateZip((sbyte*)name, null));
        Assert.Equal(2, *(int*)onDisk);
        Assert.True(Module1.IsZipHandleZ(onDisk));
        Assert.False(Module1.IsZipHandleU(onDisk));
        CloseZ(onDisk);
        HZIP__* reopened = WithName(path, name => (IntPtr)Module1.OpenZip((sbyte*)name, null));
        Assert.Equal(1, *(int*)reopened);
        Assert.True(Module1.IsZipHandleU(reopened));
        Assert.False(Module1.IsZipHandleZ(reopened));
        CloseU(reopened);
        File.Delete(path);

        byte* block = (byte*)NativeMemory.AllocZeroed(256);
        HZIP__* inMemory = Module1.CreateZip(block, 256u, null);
        Assert.Equal(2, *(int*)inMemory);
        CloseZ(inMemory);
        // An archive with no entries holds only its end-of-central-directory record, so the block
        // starts with that signature.
        Assert.Equal(0x06054B50u, *(uint*)block);
        NativeMemory.Free(block);
        Assert.False(Module1.IsZipHandleZ(null));
        Assert.False(Module1.IsZipHandleU(null));
    }

    [Fact]
    public void CreateZipFailsWithoutAnOutput()
    {
        byte* block = stackalloc byte[16];
        // A zero-length block, a path inside a directory that does not exist, and a null stream
        // handle each give null.
        Assert.True(Module1.CreateZip(block, 0u, null) == null);
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "no", "a.zip");
        Assert.True(WithName(path, name => (IntPtr)Module1.CreateZip((sbyte*)name, null)) == null);
        Assert.True(Module1.CreateZipHandle(null, null) == null);
    }

    [Fact]
    public void CreateZipHandleWritesToTheStreamAndOpenZipHandleReadsIt()
    {
        MemoryStream stream = new MemoryStream();
        // The stream goes to native code as a GCHandle pointer, which must stay allocated until
        // both the writer and the reader are closed.
        GCHandle handle = GCHandle.Alloc(stream);
        HZIP__* zip = Module1.CreateZipHandle((void*)GCHandle.ToIntPtr(handle), null);
        Assert.Equal(2, *(int*)zip);
        CloseZ(zip);
        // An empty archive is just the 22-byte end record.
        Assert.Equal(22L, stream.Length);
        HZIP__* unzip = Module1.OpenZipHandle((void*)GCHandle.ToIntPtr(handle), null);
        Assert.Equal(1, *(int*)unzip);
        CloseU(unzip);
        handle.Free();
    }

    [Fact]
    public void OpenZipReadsTheFirstEntry()
    {
        string path = TempPath();
        byte[] data = SampleZip();
        File.WriteAllBytes(path, data);
        HZIP__* unzip = WithName(path, name => (IntPtr)Module1.OpenZip((sbyte*)name, null));
        Assert.Equal(1, *(int*)unzip);
        byte* info = stackalloc byte[80];
        sbyte* name = stackalloc sbyte[64];
        sbyte* comment = stackalloc sbyte[16];
        Assert.Equal(0, Module1.unzGetCurrentFileInfo(UnzOf(unzip), (unz_file_info_s*)info, name, 64u, null, 0u, comment, 16u));
        uint* fields = (uint*)info;
        Assert.Equal("docs/readme.txt", new string(name));
        Assert.Equal("first", new string(comment));
        // As uint fields, index 7 is the uncompressed size of 1000 and index 6 is the compressed
        // size, smaller but not zero. Index 8 is the name length, 15, and index 3 is method 8,
        // deflate.
        Assert.Equal(1000u, fields[7]);
        Assert.True(fields[6] < 1000u && fields[6] > 0u);
        Assert.Equal(15u, fields[8]);
        Assert.Equal(8u, fields[3]);
        CloseU(unzip);
        File.Delete(path);

        fixed (byte* bytes = data)
        {
            HZIP__* fromMemory = Module1.OpenZip(bytes, (uint)data.Length, null);
            // Null name, extra and comment buffers with zero sizes are accepted, and only the info
            // record is filled.
            Assert.Equal(0, Module1.unzGetCurrentFileInfo(UnzOf(fromMemory), (unz_file_info_s*)info, null, 0u, null, 0u, null, 0u));
            Assert.Equal(1000u, fields[7]);
            CloseU(fromMemory);
        }
    }

    [Fact]
    public void GetCurrentFileInfoCutsTheNameAndCommentToTheirBuffers()
    {
        byte[] data = SampleZip();
        fixed (byte* bytes = data)
        {
            HZIP__* unzip = Module1.OpenZip(bytes, (uint)data.Length, null);
            sbyte* name = stackalloc sbyte[16];
            sbyte* comment = stackalloc sbyte[8];
            new Span<byte>(name, 16).Fill((byte)'#');
            new Span<byte>(comment, 8).Fill((byte)'#');
            // The name is cut to 4 bytes with no terminator, so the fifth byte keeps its '#'. The
            // comment fits its 5 bytes exactly and likewise gets no terminator.
            Assert.Equal(0, Module1.unzGetCurrentFileInfo(UnzOf(unzip), null, name, 4u, null, 0u, comment, 5u));
            Assert.Equal("docs", Encoding.ASCII.GetString((byte*)name, 4));
            Assert.Equal((sbyte)'#', name[4]);
            Assert.Equal("first", Encoding.ASCII.GetString((byte*)comment, 5));
            Assert.Equal((sbyte)'#', comment[5]);
            // A null unz_s returns -102.
            Assert.Equal(-102, Module1.unzGetCurrentFileInfo(null, null, null, 0u, null, 0u, null, 0u));
            CloseU(unzip);
        }
    }

    [Fact]
    public void GetCurrentFileInfoCopiesTheExtraFieldAndSplitsTheDosDate()
    {
        // One stored, empty entry "a.txt" with a 4-byte extra field, dated 1980-01-01 00:00:02.
        MemoryStream memory = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(memory);
        byte[] name = Encoding.ASCII.GetBytes("a.txt");
        byte[] extra = { 0xFE, 0xCA, 0, 0 };
        // Local header: version 20, no flags, method 0 (stored), time word 1, date word 0x21, zero
        // CRC and sizes, a name of 5 bytes and an extra field of 4 bytes.
        writer.Write(0x04034B50u);
        writer.Write((ushort)20); writer.Write((ushort)0); writer.Write((ushort)0);
        writer.Write((ushort)1); writer.Write((ushort)0x21); writer.Write(0u); writer.Write(0u); writer.Write(0u);
        writer.Write((ushort)5); writer.Write((ushort)4); writer.Write(name); writer.Write(extra);
        // The start of the central directory is kept for the end record's offset field.
        long central = memory.Position;
        writer.Write(0x02014B50u);
        writer.Write((ushort)20); writer.Write((ushort)20); writer.Write((ushort)0); writer.Write((ushort)0);
        writer.Write((ushort)1); writer.Write((ushort)0x21); writer.Write(0u); writer.Write(0u); writer.Write(0u);
        writer.Write((ushort)5); writer.Write((ushort)4); writer.Write((ushort)0); writer.Write((ushort)0);
        writer.Write((ushort)0); writer.Write(0u); writer.Write(0u); writer.Write(name); writer.Write(extra);
        long end = memory.Position;
        // End record: disk numbers 0, one entry on this disk and in total, the directory size and
        // offset, and no comment.
        writer.Write(0x06054B50u);
        writer.Write((ushort)0); writer.Write((ushort)0); writer.Write((ushort)1); writer.Write((ushort)1);
        writer.Write((uint)(end - central)); writer.Write((uint)central); writer.Write((ushort)0);
        byte[] data = memory.ToArray();
        fixed (byte* bytes = data)
        {
            HZIP__* unzip = Module1.OpenZip(bytes, (uint)data.Length, null);
            uint* info = stackalloc uint[20];
            byte* field = stackalloc byte[4] { 9, 9, 9, 9 };
            // The extra buffer is given only 2 bytes, so only FE CA are copied and the last two
            // bytes keep 9. info[9] still reports the full extra length of 4.
            Assert.Equal(0, Module1.unzGetCurrentFileInfo(UnzOf(unzip), (unz_file_info_s*)info, null, 0u, field, 2u, null, 0u));
            Assert.Equal(new byte[] { 0xFE, 0xCA, 9, 9 }, new Span<byte>(field, 4).ToArray());
            Assert.Equal(4u, info[9]);
            // From index 14 comes the split timestamp: seconds, minutes, hours, day, month and
            // year. The seconds are the time word times 2, and the month counts from 0, so date
            // month 1 reads as 0.
            Assert.Equal(new uint[] { 2, 0, 0, 1, 0, 1980 }, new Span<uint>(info + 14, 6).ToArray());
            CloseU(unzip);
        }
    }

    [Fact]
    public void OpenZipOfDataThatIsNotAnArchiveIsNull()
    {
        string path = TempPath();
        File.WriteAllText(path, "this is plain text, not a zip archive at all");
        // Plain text has no end record, so opening it fails. After the file is deleted, the
        // missing file also gives null, as do 64 bytes of x in memory.
        Assert.True(WithName(path, name => (IntPtr)Module1.OpenZip((sbyte*)name, null)) == null);
        File.Delete(path);
        Assert.True(WithName(path, name => (IntPtr)Module1.OpenZip((sbyte*)name, null)) == null);
        byte* text = stackalloc byte[64];
        new Span<byte>(text, 64).Fill((byte)'x');
        Assert.True(Module1.OpenZip(text, 64u, null) == null);
    }

    [Fact]
    public void TheArchiveWriteReportsAFullMemoryBlock()
    {
        byte* block = (byte*)NativeMemory.AllocZeroed(32);
        HZIP__* handle = Module1.CreateZip(block, 32u, null);
        TZip* zip = ZipOf(handle);
        sbyte* bytes = stackalloc sbyte[20];
        bytes[0] = 7;
        uint size = 20u;
        // On the 32-byte block, 20 bytes fit, so the call returns 20, leaves size at 0 and puts 7
        // first. Another 20 would run past the end, so nothing is written, 0 is returned and size
        // stays 20.
        Assert.Equal(20u, Module1.ReadZipWithSize(zip, bytes, &size));
        Assert.Equal(0u, size);
        Assert.Equal(7, block[0]);
        size = 20u;
        Assert.Equal(0u, Module1.ReadZipWithSize(zip, bytes, &size));
        Assert.Equal(20u, size);
        Assert.Equal(0u, Module1.ReadZipBuffer(zip, bytes, 0u));
        CloseZ(handle);
        NativeMemory.Free(block);
    }

    [Fact]
    public void TheReadOfAddedDataKeepsCountAndCrc()
    {
        // A zeroed 16592-byte TZip is given the nine digits as its input. The TState passed below
        // is one word holding the TZip pointer.
        TZip* zip = (TZip*)NativeMemory.AllocZeroed(16592);
        byte[] digits = Encoding.ASCII.GetBytes("123456789");
        fixed (byte* source = digits)
        {
            zip->bufin = source;
            zip->lenin = 9u;
            long state = (long)zip;
            sbyte* buffer = stackalloc sbyte[8];
            // The reads return 5, then the remaining 4, then 0. ired counts all 9 bytes, and crc
            // ends as the standard CRC-32 check value for the digits 1 through 9.
            Assert.Equal(5u, Module1.ReadZipFromState((TState*)&state, buffer, 5u));
            Assert.Equal(4u, Module1.ReadZipFromState((TState*)&state, buffer, 8u));
            Assert.Equal(0u, Module1.ReadZipFromState((TState*)&state, buffer, 8u));
            Assert.Equal(9u, zip->ired);
            Assert.Equal(0xCBF43926u, zip->crc);
        }
        NativeMemory.Free(zip);
    }
}
