// Stand-in for the C and C++ runtime's memory functions that the Module1 files call:
// operator new and delete, malloc/calloc/free, memmove/memcpy, errno and the invalid-parameter
// handler, and the standard library's aligned path for blocks of 4096 bytes or more.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [ThreadStatic] private static int* errnoSlot;

    /// <summary>The allocating operator new: throws OutOfMemoryException (bad_alloc) on failure.</summary>
    internal static void* @new(ulong size)
    {
        return NativeMemory.Alloc((nuint)(size == 0 ? 1 : size));
    }

    internal static void delete(void* block)
    {
        NativeMemory.Free(block);
    }

    internal static void delete(void* block, ulong size)
    {
        NativeMemory.Free(block);
    }

    internal static void* malloc(ulong size)
    {
        try
        {
            return NativeMemory.Alloc((nuint)(size == 0 ? 1 : size));
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
    }

    internal static void* calloc(ulong count, ulong size)
    {
        if (size != 0 && count > ulong.MaxValue / size)
        {
            return null;
        }
        try
        {
            return NativeMemory.AllocZeroed((nuint)(count * size == 0 ? 1 : count * size));
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
    }

    internal static void free(void* block)
    {
        NativeMemory.Free(block);
    }

    internal static void* memmove(void* destination, void* source, ulong count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    internal static void* memcpy(void* destination, void* source, ulong count)
    {
        return memmove(destination, source, count);
    }

    internal static void* memset(void* destination, int value, ulong count)
    {
        NativeMemory.Fill(destination, (nuint)count, (byte)value);
        return destination;
    }

    /// <summary>The calling thread's errno.</summary>
    internal static int* _errno()
    {
        if (errnoSlot == null)
        {
            errnoSlot = (int*)NativeMemory.AllocZeroed(sizeof(int));
        }
        return errnoSlot;
    }

    /// <summary>
    /// The runtime's handler for a bad argument to a checked function. The program runs with a
    /// handler that returns, so the function goes on to report its error code.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
    }

    /// <summary>
    /// Blocks of 4096 bytes or more: 39 bytes more than asked, the start rounded up to 32 bytes,
    /// and the raw block kept in the 8 bytes before it so that DeallocateBlock can undo it.
    /// </summary>
    internal static void* AllocateAligned(ulong byteCount)
    {
        if (byteCount + 39 <= byteCount)
        {
            throw new OutOfMemoryException("aligned allocation size overflows");
        }
        byte* raw = (byte*)@new(byteCount + 39);
        byte* aligned = (byte*)(((ulong)raw + 39) & ~31ul);
        ((void**)aligned)[-1] = raw;
        return aligned;
    }

    internal static void* AllocateAlignedBlock(ulong byteCount) => AllocateAligned(byteCount);

    internal static void* AllocateLargeBlock(ulong byteCount) => AllocateAligned(byteCount);

    /// <summary>The standard allocator's allocate: the aligned path from 4096 bytes, else new.</summary>
    internal static void* AllocateBlock(ulong byteCount)
    {
        return byteCount >= 4096 ? AllocateAligned(byteCount) : byteCount != 0 ? @new(byteCount) : null;
    }

    /// <summary>The standard allocator's deallocate of a block of that many bytes.</summary>
    internal static void DeallocateBlock(void* block, ulong byteCount)
    {
        if (block == null)
        {
            return;
        }
        if (byteCount >= 4096)
        {
            block = ((void**)block)[-1];
        }
        delete(block, byteCount);
    }
}
