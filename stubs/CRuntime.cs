// Stand-in for the C runtime and the STL's throw helpers that the native program linked: operator
// new and delete over one heap, memmove, the managed atexit list, the unwind helper and the
// std::length_error / out_of_range throws. The heap lives in an arena mapped below 2 GB, so every
// native address fits the 32-bit slots the module reads and writes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private const int ArenaChunkBytes = 16 << 20;
    private const long ArenaLowestAddress = 0x10000000;
    private const long ArenaHighestAddress = 0x80000000;

    private static readonly object heapLock = new object();
    private static readonly Dictionary<int, uint> heapBlocksInUse = new Dictionary<int, uint>();
    private static readonly Dictionary<uint, Stack<int>> heapFreeBlocks = new Dictionary<uint, Stack<int>>();
    private static long heapNext;
    private static long heapEnd;
    private static readonly List<nint> atExitFunctions = new List<nint>();

    /// <summary>
    /// How many module initializers made the runtime ready and have not been cleaned up yet.
    /// </summary>
    internal static int runtimeInitializations;

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    internal static void InitializeNativeRuntime()
    {
        lock (heapLock)
        {
            if (heapEnd == 0)
            {
                MapArenaChunk(ArenaChunkBytes);
            }
            runtimeInitializations++;
        }
    }

    /// <summary>
    /// Maps a chunk of at least bytes above the current one (or at the arena's bottom at first),
    /// with MAP_FIXED_NOREPLACE so that nothing already mapped is taken over.
    /// </summary>
    private static void MapArenaChunk(uint bytes)
    {
        long size = Math.Max(ArenaChunkBytes, (bytes + 0xFFFFL) & ~0xFFFFL);
        for (long address = heapEnd == 0 ? ArenaLowestAddress : heapEnd; address + size <= ArenaHighestAddress; address += size)
        {
            IntPtr mapped = mmap(new IntPtr(address), new UIntPtr((ulong)size), 3, 0x22 | 0x100000, -1, IntPtr.Zero);
            if (mapped.ToInt64() == address)
            {
                heapNext = address;
                heapEnd = address + size;
                return;
            }
            if (mapped.ToInt64() != -1)
            {
                munmap(mapped, new UIntPtr((ulong)size));
            }
        }
        throw new OutOfMemoryException("no native memory below 2 GB");
    }

    internal static unsafe void* @new(uint size)
    {
        uint blockSize = size == 0 ? 8u : (size + 7u) & ~7u;
        lock (heapLock)
        {
            int address;
            if (heapFreeBlocks.TryGetValue(blockSize, out Stack<int> free) && free.Count != 0)
            {
                address = free.Pop();
            }
            else
            {
                if (heapNext + blockSize > heapEnd)
                {
                    MapArenaChunk(blockSize);
                }
                address = (int)heapNext;
                heapNext += blockSize;
            }
            heapBlocksInUse[address] = blockSize;
            return (void*)address;
        }
    }

    internal static unsafe void* _Allocate_manually_vector_aligned(uint size)
    {
        return @new(size);
    }

    internal static unsafe void delete(void* block, uint size)
    {
        delete(block);
    }

    internal static unsafe void delete(void* block)
    {
        if (block == null)
        {
            return;
        }
        lock (heapLock)
        {
            int address = (int)block;
            if (heapBlocksInUse.TryGetValue(address, out uint blockSize))
            {
                heapBlocksInUse.Remove(address);
                if (!heapFreeBlocks.TryGetValue(blockSize, out Stack<int> free))
                {
                    heapFreeBlocks[blockSize] = free = new Stack<int>();
                }
                free.Push(address);
            }
        }
    }

    /// <summary>
    /// Whether block is a live allocation of the native heap.
    /// </summary>
    internal static unsafe bool IsHeapBlockInUse(void* block)
    {
        lock (heapLock)
        {
            return heapBlocksInUse.ContainsKey((int)block);
        }
    }

    internal static unsafe void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static unsafe int _atexit_m(delegate*<void> function)
    {
        lock (atExitFunctions)
        {
            if (atExitFunctions.Count == 0)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunAtExitFunctions();
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => RunAtExitFunctions();
            }
            atExitFunctions.Add((nint)function);
        }
        return 0;
    }

    /// <summary>
    /// Runs the registered functions once, last registered first, as the module's unload does.
    /// </summary>
    internal static unsafe void RunAtExitFunctions()
    {
        nint[] functions;
        lock (atExitFunctions)
        {
            functions = atExitFunctions.ToArray();
            atExitFunctions.Clear();
        }
        for (int index = functions.Length - 1; index >= 0; index--)
        {
            ((delegate*<void>)functions[index])();
        }
    }

    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p)
    {
        dtor(p);
    }

    internal static void _Throw_bad_array_new_length()
    {
        throw new OutOfMemoryException("array too large");
    }

    internal static void _Xran()
    {
        throw new ArgumentOutOfRangeException(null, "invalid string position");
    }

    internal static void _Xlength()
    {
        throw new InvalidOperationException("vector too long");
    }

    internal static void _Xrange()
    {
        throw new ArgumentOutOfRangeException(null, "invalid vector subscript");
    }
}
