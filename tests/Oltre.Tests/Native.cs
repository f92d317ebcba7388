using System.Text;

// Tests that a block was freed look at the one native heap, which another test running at the
// same time could hand out again.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The native host's part: objects in the module's native memory, built as the program lays
/// them out.
/// </summary>
internal static unsafe class Native
{
    internal static void* Alloc(int bytes)
    {
        byte* block = (byte*)Module1.@new((uint)bytes);
        Module1.ZeroBytes(block, block + bytes);
        return block;
    }

    internal static int Slot(void* self, int offset) => *(int*)((nint)self + offset);

    internal static void SetSlot(void* self, int offset, void* value) => *(int*)((nint)self + offset) = (int)value;

    internal static sbyte* Chars(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
        sbyte* chars = (sbyte*)Alloc(bytes.Length);
        for (int index = 0; index < bytes.Length; index++)
        {
            chars[index] = (sbyte)bytes[index];
        }
        return chars;
    }

    /// <summary>
    /// Constructs the std::string at self and assigns text to it.
    /// </summary>
    internal static std.@string* String(void* self, string text)
    {
        Module1.ConstructEmptyStrings((std.@string*)self, 1U, null);
        return Module1.StringAssign((std.@string*)self, Chars(text));
    }

    internal static std.@string* String(string text) => String(Alloc(24), text);

    /// <summary>
    /// make_shared's block for a CMitoFotoInfo with one use: returns the block; the info is at 12.
    /// </summary>
    internal static std._Ref_count_base* PhotoInfoBlock(string path, string description)
    {
        std._Ref_count_base* block = (std._Ref_count_base*)Alloc(168);
        SetSlot(block, 0, Module1.MitoFotoInfoBlockTable());
        Module1.RefCountBaseConstruct(block);
        String((byte*)block + 12, path);
        String((byte*)block + 36, description);
        return block;
    }

    /// <summary>
    /// A CWnd-based object of size bytes with a new window of the given size at 32.
    /// </summary>
    internal static void* WindowObject(int bytes, int width = 200, int height = 100)
    {
        void* self = Alloc(bytes);
        *(int*)((nint)self + 32) = Module1.CreateWindow(10, 20, width, height);
        return self;
    }
}
