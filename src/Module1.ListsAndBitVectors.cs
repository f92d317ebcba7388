/*
 * Provides low-level helpers that work on fixed 32-bit memory layouts for three doubly linked
 * lists (results, address components and entries), a packed bit vector stored in 32-bit words, and
 * narrow strings. Every pointer is read or written as a 32-bit int at a fixed byte offset. A list
 * keeps its head node at offset 0 and its size at offset 4. A node keeps its two links at offsets
 * 0 and 4 and its value from offset 8. Bit iterators and bit references pair a word pointer with a
 * bit index, and most wrappers pass straight through to the core routines near the end of the
 * class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the pointer it was given, so callers get the element's address with no arithmetic.
    /// </summary>
    internal static unsafe GoogleApisMapsApiGeocode.AddressComponent* AddressOfAddressComponent(GoogleApisMapsApiGeocode.AddressComponent* _Val)
    {
        return _Val;
    }

    internal static unsafe GoogleApisMapsApiGeocode.Result* AddressOfResult(GoogleApisMapsApiGeocode.Result* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Builds a one-bit mask from the bit index stored at offset 4. Index 5 gives 1 &lt;&lt; 5 =
    /// 0x20. BitVectorMakeReference masks the index with 31, so references made there stay within
    /// one word.
    /// </summary>
    internal static unsafe uint BitReferenceMask(std.cqc* self)
    {
        return 1U << *(int*)((uint)self + 4);
    }

    /// <summary>
    /// Reads the word pointer stored in the first 4 bytes. Paired with BitReferenceMask, it picks
    /// out a single bit.
    /// </summary>
    internal static unsafe uint* BitReferenceWord(std.cqc* self)
    {
        return (uint*)*(int*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResultListIteratorEquals(std.cqe* self, std.cqe* _Right)
    {
        // Two iterators are equal when their first 4 bytes hold the same node address. No list
        // identity is compared.
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// The element sits 8 bytes into the node, after the links at offsets 0 and 4. So the value
    /// address is the node address plus 8.
    /// </summary>
    internal static unsafe GoogleApisMapsApiGeocode.Result* ResultListIteratorValue(std.cqe* self)
    {
        return (GoogleApisMapsApiGeocode.Result*)(*(int*)self + 8);
    }

    /// <summary>
    /// Only the node pointer is recorded. The list argument is accepted but not stored.
    /// </summary>
    internal static unsafe std.cpq* ResultListIteratorConstruct(std.cpq* self, std.cqi* _Pnode, std.cqj* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddressComponentListIteratorEquals(std.cpz* self, std.cpz* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Uses the same node layout as results: the links come first and the element starts at node +
    /// 8.
    /// </summary>
    internal static unsafe GoogleApisMapsApiGeocode.AddressComponent* AddressComponentListIteratorValue(std.cpz* self)
    {
        return (GoogleApisMapsApiGeocode.AddressComponent*)(*(int*)self + 8);
    }

    internal static unsafe std.cps* AddressComponentListIteratorConstruct(std.cps* self, std.cqk* _Pnode, std.cql* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListConstIteratorEquals(std.cqf* self, std.cqf* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Splits a bit offset into a word address and a bit index. For _Off = 37, 37 &gt;&gt; 5 = 1
    /// word gives 4 bytes past the first word, and 37 &amp; 31 = 5 is the bit index.
    /// </summary>
    internal static unsafe std.cqc* BitVectorMakeReference(std.cqg* self, std.cqc* result, uint _Off)
    {
        int word = *(int*)self;
        // Word index times 4 turns a word count into a byte offset from the storage start at
        // offset 0.
        word = (int)(_Off >> 5) * 4 + word;
        uint bit = _Off & 31U;
        *(int*)result = word;
        *(int*)((uint)result + 4) = (int)bit;
        return result;
    }

    /// <summary>
    /// The bit count lives at offset 12, apart from the word pointer at offset 0. That lets it be
    /// any count, not just a multiple of 32.
    /// </summary>
    internal static unsafe uint BitVectorSize(std.cqg* self)
    {
        return (uint)(*(int*)((uint)self + 12));
    }

    /// <summary>
    /// The start position is the first word with bit index 0.
    /// </summary>
    internal static unsafe std.cpr* BitVectorBegin(std.cqg* self, std.cpr* result)
    {
        *(int*)result = *(int*)self;
        *(int*)((uint)result + 4) = 0;
        return result;
    }

    /// <summary>
    /// Storage is released through WordVectorTidy, the same path WordVectorDestroy uses.
    /// </summary>
    internal static unsafe void BitVectorStorageDestroy(std.cqo* self)
    {
        Module1.WordVectorTidy((std.cqs*)self);
    }

    /// <summary>
    /// The allocator is taken to live at the list's own address, so the pointer is only
    /// reinterpreted.
    /// </summary>
    internal static unsafe std.cqp* ResultListGetAllocator(std.cqa* self)
    {
        return (std.cqp*)self;
    }

    internal static unsafe std.cqp* ResultListGetAllocatorConst(std.cqa* self)
    {
        return (std.cqp*)self;
    }

    /// <summary>
    /// Makes the sentinel node of an empty circular list. One node is allocated, both links at
    /// offsets 0 and 4 point back to it, and it becomes the head at offset 0. No value is
    /// constructed in the sentinel.
    /// </summary>
    internal static unsafe void ResultListCreateHead(std.cqa* self)
    {
        std.cqi* head = Module1.AllocateResultNodes((std.cqp*)self, 1U);
        *(int*)head = (int)head;
        *(int*)((uint)head + 4) = (int)head;
        *(int*)self = (int)head;
    }

    /// <summary>
    /// The iterator holds the head sentinel read from offset 0.
    /// </summary>
    internal static unsafe std.cpq* ResultListHeadIterator(std.cqa* self, std.cpq* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Swaps by exchanging only the head pointers at offset 0 and the sizes at offset 4. No nodes
    /// are moved or copied, so existing node pointers stay valid and follow their contents to the
    /// other list.
    /// </summary>
    internal static unsafe void ResultListSwap(std.cqa* self, std.cqa* _Right)
    {
        std.cqi* head = (std.cqi*)*(int*)self;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)head;
        uint size = (uint)(*(int*)((uint)self + 4));
        *(int*)((uint)self + 4) = *(int*)((uint)_Right + 4);
        *(int*)((uint)_Right + 4) = (int)size;
    }

    /// <summary>
    /// Nothing is read from _Al; the target is returned unchanged.
    /// </summary>
    internal static unsafe std.cqp* ResultAllocatorCopy(std.cqp* self, std.cqp* _Al)
    {
        return self;
    }

    /// <summary>
    /// Builds the same self-linked sentinel as ResultListCreateHead, but from a 64-byte
    /// address-component node.
    /// </summary>
    internal static unsafe void AddressComponentListCreateHead(std.cqh* self)
    {
        std.cqk* head = Module1.AllocateAddressComponentNodes((std.cqu*)self, 1U);
        *(int*)head = (int)head;
        *(int*)((uint)head + 4) = (int)head;
        *(int*)self = (int)head;
    }

    /// <summary>
    /// Builds the same self-linked sentinel with a 32-byte entry node.
    /// </summary>
    internal static unsafe void EntryListCreateHead(std.clc* self)
    {
        std.clj* head = Module1.AllocateEntryNodes((std.clq*)self, 1U);
        *(int*)head = (int)head;
        *(int*)((uint)head + 4) = (int)head;
        *(int*)self = (int)head;
    }

    /// <summary>
    /// Starts at the given word with bit index 0. The container argument is not stored.
    /// </summary>
    internal static unsafe std.cpr* BitIteratorConstruct(std.cpr* self, uint* words, std._Container_base0* container)
    {
        *(int*)self = (int)words;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The work is done by BitIteratorAddOffset, which handles negative offsets. Returning self
    /// allows chaining.
    /// </summary>
    internal static unsafe std.cpr* BitIteratorAdvance(std.cpr* self, int _Off)
    {
        Module1.BitIteratorAddOffset((std.cpp*)self, _Off);
        return self;
    }

    /// <summary>
    /// Copies the word pointer and bit index into a reference, so writes through the result reach
    /// the same bit the iterator marks.
    /// </summary>
    internal static unsafe std.cqc* BitIteratorDereference(std.cpr* self, std.cqc* result)
    {
        *(int*)result = *(int*)self;
        *(int*)((uint)result + 4) = *(int*)((uint)self + 4);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BitIteratorNotEquals(std.cpp* self, std.cpp* _Right)
    {
        int value;
        if (*(int*)self == *(int*)_Right)
        {
            value = ((*(int*)((uint)self + 4) == *(int*)((uint)_Right + 4)) ? 1 : 0);
        }
        else
        {
            value = 0;
        }
        return (byte)(((byte)value == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Gives the bit distance from _Right to self. With self at word+1, bit 2 and _Right at word,
    /// bit 30, the result is 1 * 32 - 30 + 2 = 4.
    /// </summary>
    internal static unsafe int BitIteratorDistance(std.cpp* self, std.cpp* _Right)
    {
        return (*(int*)self - *(int*)_Right >> 2) * 32 - *(int*)((uint)_Right + 4) + *(int*)((uint)self + 4);
    }

    /// <summary>
    /// Starts at bit 0 of _Ptr, the same layout BitIteratorConstruct writes.
    /// </summary>
    internal static unsafe std.cpp* BitConstIteratorConstruct(std.cpp* self, uint* _Ptr, std._Container_base0* _Mypvbool)
    {
        *(int*)self = (int)_Ptr;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Moves forward only, since _Off is unsigned. From bit 30 with _Off 5, position 35 adds (35
    /// &gt;&gt; 5) &lt;&lt; 2 = 4 bytes to the word pointer and leaves bit 35 &amp; 31 = 3.
    /// </summary>
    internal static unsafe void BitReferenceAdvance(std.cqr* self, uint _Off)
    {
        uint position = (uint)(*(int*)((uint)self + 4)) + _Off;
        *(int*)self = *(int*)self + (int)(position >> 5 << 2);
        *(int*)((uint)self + 4) = (int)position & 31;
    }

    internal static unsafe uint* WordVectorData(std.cqs* self)
    {
        return (uint*)*(int*)self;
    }

    /// <summary>
    /// Destruction is WordVectorTidy, the same call BitVectorStorageDestroy makes.
    /// </summary>
    internal static unsafe void WordVectorDestroy(std.cqs* self)
    {
        Module1.WordVectorTidy(self);
    }

    /// <summary>
    /// Zeroes the first, last and capacity-end pointers at offsets 0, 4 and 8, the triple that
    /// WordVectorResizeCore reads.
    /// </summary>
    internal static unsafe std.cqs* WordVectorInitialize(std.cqs* self)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        *(int*)((uint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.cqp* ResultListNodeAllocator(std.cqt* self)
    {
        return (std.cqp*)self;
    }

    internal static unsafe std.cqp* ResultListNodeAllocatorConst(std.cqt* self)
    {
        return (std.cqp*)self;
    }

    /// <summary>
    /// The limit 26843545 is the largest count whose product with 160 fits in 32 bits: 26843545 *
    /// 160 = 4294967200. One more would wrap the size.
    /// </summary>
    internal static unsafe std.cqi* AllocateResultNodes(std.cqp* self, uint _Count)
    {
        if (_Count > 26843545U)
        {
            _Throw_bad_array_new_length();
        }
        uint size = _Count * 160U;
        void* memory;
        // Requests of 4096 bytes or more go through _Allocate_manually_vector_aligned and smaller ones through new. A zero count
        // yields null without allocating.
        if (size >= 4096U)
        {
            memory = Module1._Allocate_manually_vector_aligned(size);
        }
        else if (size != 0U)
        {
            memory = Module1.@new(size);
        }
        else
        {
            memory = null;
        }
        return (std.cqi*)memory;
    }

    internal static unsafe std.cqu* AddressComponentListGetAllocator(std.cqh* self)
    {
        return (std.cqu*)self;
    }

    internal static unsafe std.cqu* AddressComponentListGetAllocatorConst(std.cqh* self)
    {
        return (std.cqu*)self;
    }

    internal static unsafe std.cps* AddressComponentListHeadIterator(std.cqh* self, std.cps* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// 67108863 is the largest count for which count * 64 = 4294967232 still fits in 32 bits. The
    /// allocation split is the same as for result nodes.
    /// </summary>
    internal static unsafe std.cqk* AllocateAddressComponentNodes(std.cqu* self, uint _Count)
    {
        if (_Count > 67108863U)
        {
            _Throw_bad_array_new_length();
        }
        uint size = _Count * 64U;
        void* memory;
        if (size >= 4096U)
        {
            memory = Module1._Allocate_manually_vector_aligned(size);
        }
        else if (size != 0U)
        {
            memory = Module1.@new(size);
        }
        else
        {
            memory = null;
        }
        return (std.cqk*)memory;
    }

    internal static unsafe std.clq* EntryListGetAllocator(std.clc* self)
    {
        return (std.clq*)self;
    }

    internal static unsafe std.cli* EntryListHeadIterator(std.clc* self, std.cli* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// 134217727 * 32 = 4294967264 is the largest 32-byte multiple that fits in 32 bits. The
    /// allocation path matches the other node allocators.
    /// </summary>
    internal static unsafe std.clj* AllocateEntryNodes(std.clq* self, uint _Count)
    {
        if (_Count > 134217727U)
        {
            _Throw_bad_array_new_length();
        }
        uint size = _Count * 32U;
        void* memory;
        if (size >= 4096U)
        {
            memory = Module1._Allocate_manually_vector_aligned(size);
        }
        else if (size != 0U)
        {
            memory = Module1.@new(size);
        }
        else
        {
            memory = null;
        }
        return (std.clj*)memory;
    }

    internal static unsafe void BitIteratorCompatible(std.cpp* self, std.cpp* _Right)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BitIteratorEquals(std.cpp* self, std.cpp* _Right)
    {
        int value;
        if (*(int*)self == *(int*)_Right)
        {
            value = ((*(int*)((uint)self + 4) == *(int*)((uint)_Right + 4)) ? 1 : 0);
        }
        else
        {
            value = 0;
        }
        return (byte)value != 0;
    }

    /// <summary>
    /// Moves a bit iterator by _Off bits in either direction, keeping the bit index in 0–31.
    /// </summary>
    internal static unsafe std.cpp* BitIteratorAddOffset(std.cpp* self, int _Off)
    {
        int position;
        uint bit = (uint)(*(int*)((uint)self + 4));
        // This branch is taken when a negative step crosses below bit 0 of the current word. From
        // bit 3 with _Off -5, position is -2. Then -1 - (-2) = 1, and 1 >> 5 = 0, so the pointer
        // moves back -4 - 0 = -4 bytes to the previous word. The index becomes -2 & 31 = 30. From
        // bit 3 with _Off -40, position -37 moves back 8 bytes to bit 27.
        if (_Off < 0 && bit < (uint)(-_Off))
        {
            position = _Off + (int)bit;
            *(int*)self = *(int*)self + (-4 - (-1 - position >> 5 << 2));
            *(int*)((uint)self + 4) = position & 31;
        }
        else
        {
            // A non-negative result is split like BitReferenceAdvance. From bit 30 with _Off 5,
            // the pointer moves ahead 4 bytes and the index becomes 3.
            position = _Off + *(int*)((uint)self + 4);
            *(int*)self = *(int*)self + (position >> 5 << 2);
            *(int*)((uint)self + 4) = position & 31;
        }
        return self;
    }

    /// <summary>
    /// Copies both fields, so the new reference names the same bit.
    /// </summary>
    internal static unsafe std.cqc* BitReferenceCopy(std.cqc* self, std.cqr* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((uint)self + 4) = *(int*)((uint)_Right + 4);
        return self;
    }

    /// <summary>
    /// The offset is stored as given and not reduced modulo 32. BitReferenceAdvance later folds it
    /// into 0–31.
    /// </summary>
    internal static unsafe std.cqr* BitReferenceConstruct(std.cqr* self, uint* _Ptr, uint _Off, std._Container_base0* _Mypvbool)
    {
        *(int*)self = (int)_Ptr;
        *(int*)((uint)self + 4) = (int)_Off;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BitVectorIsEmpty(std.cqg* self)
    {
        // Emptiness is judged by the bit count at offset 12, not by whether word storage exists.
        return *(int*)((uint)self + 12) == 0;
    }

    internal static unsafe uint BitVectorMaxSize(std.cqg* self)
    {
        return 2147483647U;
    }

    /// <summary>
    /// Address is first + 4 * _Pos. Position 3 gives 12 bytes past the start. The position is not
    /// compared with the size.
    /// </summary>
    internal static unsafe uint* WordVectorAt(std.cqs* self, uint _Pos)
    {
        return (uint*)((int)(_Pos << 2) + *(int*)self);
    }

    internal static unsafe uint WordVectorSize(std.cqs* self)
    {
        // Size counts whole words between the first pointer at offset 0 and the last pointer at
        // offset 4.
        return (uint)(*(int*)((uint)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// The end iterator holds the last pointer, one past the final word in use.
    /// </summary>
    internal static unsafe std.cqv* WordVectorEnd(std.cqs* self, std.cqv* result)
    {
        *(int*)result = *(int*)((uint)self + 4);
        return result;
    }

    internal static unsafe std.cqv* WordVectorBegin(std.cqs* self, std.cqv* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void WordVectorResize(std.cqs* self, uint _Newsize, uint* _Val)
    {
        Module1.WordVectorResizeCore(self, _Newsize, _Val);
    }

    /// <summary>
    /// Rounds a bit count up to whole 32-bit words. 0 bits needs 0 words, 32 bits needs 1, and 33
    /// bits needs (33 + 31) &gt;&gt; 5 = 2.
    /// </summary>
    internal static uint WordCountForBits(uint _Count)
    {
        return _Count + 31U >> 5;
    }

    internal static unsafe std.cqu* AddressComponentNodeAllocator(std.cqw* self)
    {
        return (std.cqu*)self;
    }

    internal static unsafe std.cqu* AddressComponentNodeAllocatorConst(std.cqw* self)
    {
        return (std.cqu*)self;
    }

    internal static unsafe std.clq* EntryNodeAllocator(std.cls* self)
    {
        return (std.clq*)self;
    }

    internal static unsafe std.cqv* WordIteratorConstruct(std.cqv* self, uint* pointer, std._Container_base0* container)
    {
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Moves by _Off whole words, 4 bytes each. A negative _Off moves backward.
    /// </summary>
    internal static unsafe std.cqv* WordIteratorAdvance(std.cqv* self, int _Off)
    {
        *(int*)self = *(int*)self + (_Off << 2);
        return self;
    }

    internal static unsafe std.cpt* WordConstIteratorConstruct(std.cpt* self, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.cqx* WordVectorGetAllocator(std.cqs* self)
    {
        return (std.cqx*)self;
    }

    internal static unsafe void WordVectorOrphanRange(std.cqs* self, uint* first, uint* last)
    {
    }

    internal static unsafe void WordVectorDestroyRange(std.cqs* self, uint* _First, uint* _Last)
    {
    }

    /// <summary>
    /// 1073741823 words times 4 bytes is 4294967292, the largest word count whose byte size fits in
    /// 32 bits.
    /// </summary>
    internal static unsafe uint WordVectorMaxSize(std.cqs* self)
    {
        return 1073741823U;
    }

    internal static unsafe std.cpt* WordConstIteratorAdvance(std.cpt* self, int _Off)
    {
        *(int*)self = *(int*)self + (_Off << 2);
        return self;
    }

    internal static unsafe std.cqx* WordStorageGetAllocator(std.cqy* self)
    {
        return (std.cqx*)self;
    }

    internal static unsafe std.cqx* WordVectorGetAllocatorConst(std.cqs* self)
    {
        return (std.cqx*)self;
    }

    internal static unsafe uint WordAllocatorMaxSize(std.cqx* allocator)
    {
        return 1073741823U;
    }

    internal static unsafe void WordConstIteratorVerifyOffset(std.cpt* self, int _Off)
    {
    }

    internal static unsafe std.cqx* WordStorageGetAllocatorConst(std.cqy* self)
    {
        return (std.cqx*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.@string* _Left, std.@string* _Right)
    {
        // Equality is a length check followed by a byte-by-byte compare in StringEqualsCore.
        return Module1.StringEqualsCore(_Left, _Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringLess(std.@string* _Left, std.@string* _Right)
    {
        // Only a negative result from StringCompare counts as less, so equal strings give false.
        return Module1.StringCompare(_Left, _Right) < 0;
    }

    /// <summary>
    /// The sort receives the head sentinel from offset 0 and the element count from offset 4. The
    /// comparer is passed by value.
    /// </summary>
    internal static unsafe void ResultListSortByPostalCode(std.cqa* self, GoogleApisMapsApiGeocode.ResultPostalCodeComp _Pred)
    {
        GoogleApisMapsApiGeocode.ResultPostalCodeComp comparer = _Pred;
        Module1.SortResultNodes((std.cqi*)*(int*)self, (uint)(*(int*)((uint)self + 4)), comparer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(std.@string* _Left, std.@string* _Right)
    {
        // Negates StringEqualsCore, so this and StringEquals never both return true for the same
        // pair.
        return !Module1.StringEqualsCore(_Left, _Right);
    }

    internal static unsafe std.@string* ForwardString(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cqj* ForwardResultListValue(std.cqj* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cqa* ForwardResultList(std.cqa* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cqp* ForwardResultAllocator(std.cqp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Sets the head and size fields to zero. The allocator argument is not read, so no sentinel
    /// exists until a CreateHead routine runs.
    /// </summary>
    internal static unsafe std.cqt* ResultListPairConstructWithAllocator(std.cqt* self, std._One_then_variadic_args_t tag, std.cqp* _Val1)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.cqt* ResultListPairConstruct(std.cqt* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.cql* ForwardAddressComponentListValue(std.cql* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cqh* ForwardAddressComponentList(std.cqh* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cqw* AddressComponentListPairConstruct(std.cqw* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.clk* ForwardEntryListValue(std.clk* _Val)
    {
        return _Val;
    }

    internal static unsafe std.clc* ForwardEntryList(std.clc* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cls* EntryListPairConstruct(std.cls* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe GoogleApisMapsApiGeocode.AddressComponent* ForwardAddressComponent(GoogleApisMapsApiGeocode.AddressComponent* _Val)
    {
        return _Val;
    }

    internal static unsafe GoogleApisMapsApiGeocode.Result* ForwardResult(GoogleApisMapsApiGeocode.Result* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The iterators are taken by value, so the caller's copies are not moved by the fill.
    /// </summary>
    internal static unsafe void FillBits(std.cpr _First, std.cpr _Last, bool* _Val)
    {
        Module1.FillBitsCore(_First, _Last, _Val);
    }

    internal static unsafe std.cpr* UnwrapBitIterator(std.cpr* _It)
    {
        return _It;
    }

    internal static unsafe int BitIteratorRangeDistance(std.cpr* _First, std.cpr* _Last)
    {
        // Same formula as BitIteratorDistance with the roles reversed, giving the bit count from
        // _First to _Last. With _First at bit 30 and _Last one word later at bit 2, the result is
        // 4.
        return (*(int*)_Last - *(int*)_First >> 2) * 32 - *(int*)((uint)_First + 4) + *(int*)((uint)_Last + 4);
    }

    internal static unsafe std.cpr* RewrapBitIterator(std.cpr* _It, int _Off)
    {
        return _It;
    }

    internal static unsafe void ConstructResultNodePointer(std.cqi** _Obj, std.cqi** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Frees the 160-byte block without destroying the Result at +8. Use DestroyResultNode when the
    /// value needs teardown.
    /// </summary>
    internal static unsafe void DeallocateResultNode(std.cqp* _Al, std.cqi* _Ptr)
    {
        Module1.delete((void*)_Ptr, 160U);
    }

    internal static unsafe void SwapResultAllocators(std.cqp* _Left, std.cqp* _Right)
    {
    }

    /// <summary>
    /// Iterators are passed by value, and ResultListErase does the work.
    /// </summary>
    internal static unsafe void ResultListEraseRange(std.cqa* self, std.cpq _First, std.cpq _Last)
    {
        Module1.ResultListErase(self, _First, _Last);
    }

    internal static unsafe std.cpq* UnwrapResultListIterator(std.cpq* _It)
    {
        return _It;
    }

    /// <summary>
    /// A plain three-step swap through a temporary. The pointed-to nodes are not touched.
    /// </summary>
    internal static unsafe void SwapResultNodePointers(std.cqi** _Left, std.cqi** _Right)
    {
        std.cqi* node = (std.cqi*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)node;
    }

    internal static unsafe void ConstructAddressComponentNodePointer(std.cqk** _Obj, std.cqk** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void DeallocateAddressComponentNode(std.cqu* _Al, std.cqk* _Ptr)
    {
        // Node memory is freed with the 64-byte size used when it was allocated. The element is
        // not destroyed here.
        Module1.delete((void*)_Ptr, 64U);
    }

    internal static unsafe void SwapAddressComponentAllocators(std.cqu* _Left, std.cqu* _Right)
    {
    }

    internal static unsafe void AddressComponentListEraseRange(std.cqh* self, std.cps _First, std.cps _Last)
    {
        Module1.AddressComponentListErase(self, _First, _Last);
    }

    internal static unsafe std.cps* UnwrapAddressComponentListIterator(std.cps* _It)
    {
        return _It;
    }

    internal static unsafe void ConstructEntryNodePointer(std.clj** _Obj, std.clj** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void SwapEntryAllocators(std.clq* _Left, std.clq* _Right)
    {
    }

    internal static unsafe void EntryListEraseRange(std.clc* self, std.cli _First, std.cli _Last)
    {
        Module1.EntryListErase(self, _First, _Last);
    }

    internal static unsafe std.cli* UnwrapEntryListIterator(std.cli* _It)
    {
        return _It;
    }

    internal static unsafe uint* UnwrapWordPointer(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.cqy* WordStorageConstruct(std.cqy* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        *(int*)((uint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Applies the same count limit and 160-byte size as AllocateResultNodes, but only computes the
    /// byte size.
    /// </summary>
    internal static uint ResultNodeBytes(uint _Count)
    {
        if (_Count > 26843545U)
        {
            _Throw_bad_array_new_length();
        }
        return _Count * 160U;
    }

    internal static uint AddressComponentNodeBytes(uint _Count)
    {
        if (_Count > 67108863U)
        {
            _Throw_bad_array_new_length();
        }
        return _Count * 64U;
    }

    internal static uint EntryNodeBytes(uint _Count)
    {
        if (_Count > 134217727U)
        {
            _Throw_bad_array_new_length();
        }
        return _Count * 32U;
    }

    internal static unsafe std.cra* ForwardWordVectorValue(std.cra* _Val)
    {
        return _Val;
    }

    internal static unsafe uint* CopyWords(uint* _First, uint* _Last, uint* _Dest)
    {
        // Byte count is the distance between the pointers. Three words give 12 bytes.
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        // memmove allows the source and destination ranges to overlap.
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        // The return value points one past the last word written, at _Dest plus the copied byte
        // count.
        return (uint*)(byteCount + (uint)_Dest);
    }

    /// <summary>
    /// Changes the word count, reallocating only when growth exceeds capacity.
    /// </summary>
    internal static unsafe void WordVectorResizeCore(std.cqs* self, uint _Newsize, uint* _Val)
    {
        int last = *(int*)((uint)self + 4);
        int first = *(int*)self;
        uint size = (uint)(last - first >> 2);
        // Shrinking just moves the last pointer back. For a first pointer F and a new size of 2,
        // last becomes F + 8. Plain words need no per-element teardown, and capacity is kept.
        if (_Newsize < size)
        {
            *(int*)((uint)self + 4) = (int)(_Newsize * 4U) + first;
            return;
        }
        if (_Newsize > size)
        {
            // Growth past capacity is handed to WordVectorResizeReallocate. Growth within capacity writes from the old
            // last via FillWordsN, and the returned pointer becomes the new last.
            if (_Newsize > (uint)(*(int*)((uint)self + 8) - first >> 2))
            {
                Module1.WordVectorResizeReallocate(self, _Newsize, _Val);
                return;
            }
            *(int*)((uint)self + 4) = (int)Module1.FillWordsN((uint*)last, _Newsize - size, _Val, (std.cqx*)self);
        }
    }

    internal static unsafe void DestroyWordRange(uint* _First, uint* _Last, std.cqx* _Al)
    {
    }

    /// <summary>
    /// The guard holds the allocator at offset 0 and starts with no node at offset 4.
    /// </summary>
    internal static unsafe std.crd* ResultNodeGuardConstruct(std.crd* self, std.cqp* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.cra* WordVectorValueConstruct(std.cra* self)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        *(int*)((uint)self + 8) = 0;
        return self;
    }

    internal static unsafe uint* WordVectorFillN(std.cqs* self, uint* _Dest, uint _Count, uint* _Val)
    {
        return Module1.FillWordsN(_Dest, _Count, _Val, (std.cqx*)self);
    }

    internal static unsafe std.cqx* WordAllocatorSelect(std.cqx* self)
    {
        return self;
    }

    internal static unsafe std.cqj* ResultListValueConstruct(std.cqj* self)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe uint ResultListMaxSize(std.cqa* self)
    {
        return 26843545U;
    }

    internal static unsafe std.cqp* ResultAllocatorSelect(std.cqp* self)
    {
        return self;
    }

    internal static unsafe std.cql* AddressComponentListValueConstruct(std.cql* self)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe uint AddressComponentListMaxSize(std.cqh* self)
    {
        return 67108863U;
    }

    internal static unsafe std.cqu* AddressComponentAllocatorSelect(std.cqu* self)
    {
        return self;
    }

    internal static unsafe std.clk* EntryListValueConstruct(std.clk* self)
    {
        *(int*)self = 0;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe uint EntryListMaxSize(std.clc* self)
    {
        return 134217727U;
    }

    internal static unsafe std.clq* EntryAllocatorSelect(std.clq* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEqualsCore(std.@string* self, std.@string* _Right)
    {
        // The length is read from offset 16 and the capacity from offset 20.
        uint rightLength = (uint)(*(int*)((uint)_Right + 16));
        sbyte* rightChars = (sbyte*)_Right;
        int value;
        // A capacity of 16 or more means the characters sit in a separate buffer whose address is
        // stored at offset 0. Otherwise they sit inline starting at offset 0.
        if (16U <= (uint)(*(int*)((uint)_Right + 20)))
        {
            value = 1;
        }
        else
        {
            value = 0;
        }
        if ((byte)value != 0)
        {
            rightChars = (sbyte*)*(int*)_Right;
        }
        uint leftLength = (uint)(*(int*)((uint)self + 16));
        sbyte* leftChars = (sbyte*)self;
        int value2;
        if (16U <= (uint)(*(int*)((uint)self + 20)))
        {
            value2 = 1;
        }
        else
        {
            value2 = 0;
        }
        if ((byte)value2 != 0)
        {
            leftChars = (sbyte*)*(int*)self;
        }
        int equal;
        // Different lengths settle the result without reading any characters. Two empty strings
        // compare equal.
        if (leftLength != rightLength)
        {
            equal = 0;
        }
        else
        {
            equal = 1;
            // Stops at the first differing byte. Bytes past the length are never read, so embedded
            // zero bytes are compared like any other byte.
            for (uint index = 0U; index < leftLength; index++)
            {
                if (*(byte*)(leftChars + index) != *(byte*)(rightChars + index))
                {
                    equal = 0;
                    break;
                }
            }
        }
        return (byte)equal != 0;
    }

    /// <summary>
    /// The node pointer is at offset 4, and a null node means nothing to free. Only the 32-byte
    /// block is released; no value inside is destroyed.
    /// </summary>
    internal static unsafe void EntryNodeHolderDestroy(std.crg* self)
    {
        uint node = (uint)(*(int*)((uint)self + 4));
        if (node != 0U)
        {
            Module1.delete((void*)node, 32U);
        }
    }

    internal static unsafe void AddressComponentNodeHolderDestroy(std.crh* self)
    {
        uint node = (uint)(*(int*)((uint)self + 4));
        if (node != 0U)
        {
            Module1.delete((void*)node, 64U);
        }
    }

    /// <summary>
    /// Releases a 160-byte node that ResultNodeHolderRelease has not handed off.
    /// </summary>
    internal static unsafe void ResultNodeHolderDestroy(std.cri* self)
    {
        uint node = (uint)(*(int*)((uint)self + 4));
        if (node != 0U)
        {
            Module1.delete((void*)node, 160U);
        }
    }

    internal static unsafe uint ResultAllocatorMaxSize(std.cqp* allocator)
    {
        return 26843545U;
    }

    internal static unsafe uint AddressComponentAllocatorMaxSize(std.cqu* allocator)
    {
        return 67108863U;
    }

    internal static unsafe uint EntryAllocatorMaxSize(std.clq* allocator)
    {
        return 134217727U;
    }

    internal static unsafe void ExchangeResultNodePointers(std.cqi** _Left, std.cqi** _Right)
    {
        std.cqi* node = (std.cqi*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)node;
    }

    internal static GoogleApisMapsApiGeocode.ResultPostalCodeComp ForwardPostalCodeComparer(GoogleApisMapsApiGeocode.ResultPostalCodeComp _Val)
    {
        return _Val;
    }

    internal static unsafe GoogleApisMapsApiGeocode.Result* UnfancyResult(GoogleApisMapsApiGeocode.Result* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cqp* UnfancyResultAllocator(std.cqp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe GoogleApisMapsApiGeocode.AddressComponent* UnfancyAddressComponent(GoogleApisMapsApiGeocode.AddressComponent* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string* UnfancyString(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void VerifyBitRange(std.cpr* _First, std.cpr* _Last)
    {
    }

    internal static unsafe std.cqi** ForwardResultNodePointer(std.cqi** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyResultNodePointer(std.cqi** _It)
    {
        return _It;
    }

    internal static unsafe std.cqi** UnfancyResultNodePointer(std.cqi** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The Result at node + 8 is destroyed before the whole 160-byte block is freed. Reversing the
    /// order would read freed memory.
    /// </summary>
    internal static unsafe void DestroyResultNode(std.cqp* _Al, std.cqi* _Ptr)
    {
        Module1.ResultDestroy((GoogleApisMapsApiGeocode.Result*)((uint)_Ptr + 8));
        Module1.delete((void*)_Ptr, 160U);
    }

    internal static unsafe void DestroyResultNodePointer(std.cqi** _Obj)
    {
    }

    internal static unsafe std.cqk** ForwardAddressComponentNodePointer(std.cqk** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyAddressComponentNodePointer(std.cqk** _It)
    {
        return _It;
    }

    internal static unsafe std.cqk** UnfancyAddressComponentNodePointer(std.cqk** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyAddressComponentNode(std.cqu* _Al, std.cqk* _Ptr)
    {
        // DeleteAddressComponent is called with flags 0, and the 64-byte node is freed on the next
        // line.
        Module1.DeleteAddressComponent((GoogleApisMapsApiGeocode.AddressComponent*)((uint)_Ptr + 8), 0U);
        Module1.delete((void*)_Ptr, 64U);
    }

    internal static unsafe void DestroyAddressComponentNodePointer(std.cqk** _Obj)
    {
    }

    internal static unsafe std.clj** ForwardEntryNodePointer(std.clj** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyEntryNodePointer(std.clj** _It)
    {
        return _It;
    }

    internal static unsafe std.clj** UnfancyEntryNodePointer(std.clj** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same memmove-based body as CopyWords. It returns _Dest advanced by the bytes moved.
    /// </summary>
    internal static unsafe uint* MoveWords(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        return (uint*)(byteCount + (uint)_Dest);
    }

    internal static unsafe uint* ReadWordPointer(uint** _Val)
    {
        return (uint*)*(int*)_Val;
    }

    internal static unsafe void StoreEntryNodePointer(std.clj** _Obj, std.clj** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void StoreAddressComponentNodePointer(std.cqk** _Obj, std.cqk** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe GoogleApisMapsApiGeocode.AddressComponent* ForwardAddressComponentValue(GoogleApisMapsApiGeocode.AddressComponent* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyAddressComponent(std.cqu* allocator, GoogleApisMapsApiGeocode.AddressComponent* _Ptr)
    {
        Module1.DeleteAddressComponent(_Ptr, 0U);
    }

    internal static unsafe void StoreResultNodePointer(std.cqi** _Obj, std.cqi** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Stores the new pointer and returns the old one. The caller then owns whatever the previous
    /// pointer referred to.
    /// </summary>
    internal static unsafe std.cqi* ExchangeResultNodePointer(std.cqi** _Val, std.cqi** _New_val)
    {
        int previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.cqi*)previous;
    }

    internal static unsafe void AssignResultNodePointer(std.cqi** _Obj, std.cqi** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void DestroyResult(std.cqp* allocator, GoogleApisMapsApiGeocode.Result* _Ptr)
    {
        Module1.ResultDestroy(_Ptr);
    }

    /// <summary>
    /// Always runs the destructor but frees memory only when flag bit 0 is set. The 152 bytes freed
    /// match the 160-byte node minus its 8 link bytes, the space a Result takes at node + 8.
    /// </summary>
    internal static unsafe void* DeleteResult(GoogleApisMapsApiGeocode.Result* self, uint flags)
    {
        Module1.ResultDestroy(self);
        if ((flags & 1U) != 0U)
        {
            Module1.delete((void*)self, 152U);
        }
        return self;
    }

    /// <summary>
    /// Sets the first pointer at offset 0 to the current position at offset 4 and returns it, so
    /// the range between them is now empty.
    /// </summary>
    internal static unsafe uint* WordBackoutRelease(std.crj* self)
    {
        int position = *(int*)((uint)self + 4);
        *(int*)self = position;
        return (uint*)position;
    }

    internal static unsafe void WordBackoutDestroy(std.crj* self)
    {
    }

    /// <summary>
    /// Both the first and the current pointers start at _Dest, with the allocator kept at offset 8.
    /// </summary>
    internal static unsafe std.crj* WordBackoutConstruct(std.crj* self, uint* _Dest, std.cqx* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((uint)self + 4) = (int)_Dest;
        *(int*)((uint)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe std.crk* EntryNodeGuardConstruct(std.crk* self, std.clq* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.crl* AddressComponentNodeGuardConstruct(std.crl* self, std.cqu* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The node slot is cleared before allocating, so it holds null if the allocation call does not
    /// return normally. EntryNodeHolderDestroy then frees nothing.
    /// </summary>
    internal static unsafe void EntryNodeHolderAllocate(std.crg* self)
    {
        *(int*)((uint)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((uint)self + 4) = (int)Module1.AllocateEntryNodes((std.clq*)allocator, 1U);
    }

    internal static unsafe std.crg* EntryNodeHolderConstruct(std.crg* self, std.clq* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-step as EntryNodeHolderAllocate, using a 64-byte address-component node.
    /// </summary>
    internal static unsafe void AddressComponentNodeHolderAllocate(std.crh* self)
    {
        *(int*)((uint)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((uint)self + 4) = (int)Module1.AllocateAddressComponentNodes((std.cqu*)allocator, 1U);
    }

    internal static unsafe std.crh* AddressComponentNodeHolderConstruct(std.crh* self, std.cqu* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears the slot first, then stores a fresh 160-byte node from the allocator held at offset
    /// 0.
    /// </summary>
    internal static unsafe void ResultNodeHolderAllocate(std.cri* self)
    {
        *(int*)((uint)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((uint)self + 4) = (int)Module1.AllocateResultNodes((std.cqp*)allocator, 1U);
    }

    /// <summary>
    /// Hands the node to the caller and zeroes the slot. ResultNodeHolderDestroy then sees null and
    /// frees nothing.
    /// </summary>
    internal static unsafe std.cqi* ResultNodeHolderRelease(std.cri* self)
    {
        int node = *(int*)((uint)self + 4);
        *(int*)((uint)self + 4) = 0;
        return (std.cqi*)node;
    }

    internal static unsafe std.cri* ResultNodeHolderConstruct(std.cri* self, std.cqp* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((uint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Steps back one bit. From bit 0 it wraps to bit 31 of the previous word, 4 bytes lower. Any
    /// other index simply drops by one.
    /// </summary>
    internal static unsafe std.cpr* BitIteratorDecrement(std.cpr* self)
    {
        uint bit = (uint)(*(int*)((uint)self + 4));
        if (bit != 0U)
        {
            *(int*)((uint)self + 4) = (int)bit - 1;
        }
        else
        {
            *(int*)((uint)self + 4) = 31;
            *(int*)self = *(int*)self - 4;
        }
        return self;
    }
}
