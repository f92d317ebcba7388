using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// A byte string keeps its characters inline while the capacity at 20 is below 16, otherwise
    /// in the block whose address is at 0.
    /// </summary>
    internal static unsafe sbyte* StringChars(std.@string* self)
    {
        return *(uint*)((nint)self + 20) < 16U ? (sbyte*)self : (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Moves the string's characters to a new block for at least newSize characters, and never
    /// less than 1.5 times the old capacity, copying the first keep characters of source. The old
    /// block, if any, is freed.
    /// </summary>
    private static unsafe sbyte* ReallocateString(std.@string* self, uint newSize, sbyte* source, uint keep)
    {
        uint capacity = *(uint*)((nint)self + 20);
        uint newCapacity = Math.Max(newSize, capacity + (capacity >> 1));
        sbyte* chars = (sbyte*)@new(newCapacity + 1U);
        memmove(chars, source, keep);
        if (capacity >= 16U)
        {
            delete((void*)*(int*)self, capacity + 1U);
        }
        *(int*)self = (int)chars;
        *(uint*)((nint)self + 20) = newCapacity;
        return chars;
    }

    internal static unsafe std.@string* StringAssign(std.@string* self, sbyte* _Ptr, uint _Count)
    {
        sbyte* chars = StringChars(self);
        if (_Count > *(uint*)((nint)self + 20))
        {
            chars = ReallocateString(self, _Count, _Ptr, _Count);
        }
        else
        {
            memmove(chars, _Ptr, _Count);
        }
        *(uint*)((nint)self + 16) = _Count;
        chars[_Count] = 0;
        return self;
    }

    internal static unsafe std.@string* StringAppend(std.@string* self, uint _Count, sbyte _Ch)
    {
        uint size = *(uint*)((nint)self + 16);
        sbyte* chars = StringChars(self);
        if (size + _Count > *(uint*)((nint)self + 20))
        {
            chars = ReallocateString(self, size + _Count, chars, size);
        }
        for (uint index = 0U; index < _Count; index++)
        {
            chars[size + index] = _Ch;
        }
        *(uint*)((nint)self + 16) = size + _Count;
        chars[size + _Count] = 0;
        return self;
    }

    /// <summary>
    /// Wide strings keep up to 7 characters inline; a longer one moves to a block of at least 1.5
    /// times the old capacity.
    /// </summary>
    internal static unsafe std.wstring* WideStringAppend(std.wstring* self, uint _Count, char _Ch)
    {
        uint size = *(uint*)((nint)self + 16);
        uint capacity = *(uint*)((nint)self + 20);
        char* chars = WideStringChars(self);
        if (size + _Count > capacity)
        {
            uint newCapacity = Math.Max(size + _Count, capacity + (capacity >> 1));
            char* block = (char*)@new((newCapacity + 1U) * 2U);
            memmove(block, chars, size * 2U);
            if (capacity >= 8U)
            {
                delete(chars, (capacity + 1U) * 2U);
            }
            *(int*)self = (int)block;
            *(uint*)((nint)self + 20) = newCapacity;
            chars = block;
        }
        wmemset(chars + size, _Ch, _Count);
        *(uint*)((nint)self + 16) = size + _Count;
        chars[size + _Count] = '\0';
        return self;
    }

    /// <summary>
    /// Frees the string's block, if any, and leaves it empty with the inline capacity of 15.
    /// </summary>
    internal static unsafe void StringTidyDeallocate(std.@string* self)
    {
        uint capacity = *(uint*)((nint)self + 20);
        if (capacity >= 16U)
        {
            delete((void*)*(int*)self, capacity + 1U);
        }
        ConstructEmptyStrings(self, 1U, null);
    }

    /// <summary>
    /// Takes _Right's characters, inline or block, and leaves _Right empty.
    /// </summary>
    internal static unsafe void StringTakeContents(std.@string* self, std.@string* _Right)
    {
        memmove(self, _Right, (uint)sizeof(std.@string));
        ConstructEmptyStrings(_Right, 1U, null);
    }

    /// <summary>
    /// Compares the bytes as unsigned values, then the lengths: negative, zero or positive.
    /// </summary>
    internal static unsafe int StringCompare(std.@string* self, std.@string* _Right)
    {
        uint leftLength = *(uint*)((nint)self + 16);
        uint rightLength = *(uint*)((nint)_Right + 16);
        byte* left = (byte*)StringChars(self);
        byte* right = (byte*)StringChars(_Right);
        uint common = Math.Min(leftLength, rightLength);
        for (uint index = 0U; index < common; index++)
        {
            if (left[index] != right[index])
            {
                return left[index] < right[index] ? -1 : 1;
            }
        }
        return leftLength == rightLength ? 0 : (leftLength < rightLength ? -1 : 1);
    }

    /// <summary>
    /// Constructs _Count empty strings from _Dest on and returns the end of the range.
    /// </summary>
    internal static unsafe std.@string* ConstructEmptyStrings(std.@string* _Dest, uint _Count, std.ago* _Al)
    {
        for (uint index = 0U; index < _Count; index++)
        {
            std.@string* text = _Dest + index;
            *(uint*)((nint)text + 16) = 0U;
            *(uint*)((nint)text + 20) = 15U;
            *(sbyte*)text = 0;
        }
        return _Dest + _Count;
    }

    /// <summary>
    /// Frees a vector's storage, first slot to end of storage, and leaves its three slots empty.
    /// </summary>
    private static unsafe void FreeVectorStorage(void* self)
    {
        uint first = (uint)*(int*)self;
        if (first != 0U)
        {
            delete((void*)first, (uint)(*(int*)((nint)self + 8) - (int)first));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal static unsafe void ByteVectorTidy(std.cji* self)
    {
        FreeVectorStorage(self);
    }

    internal static unsafe void DeallocateBlock(uint block)
    {
        delete((void*)block);
    }

    internal static unsafe void ZeroBytes(byte* _First, byte* _Last)
    {
        for (byte* next = _First; next < _Last; next++)
        {
            *next = 0;
        }
    }

    /// <summary>
    /// Moves the bytes to storage for exactly _Newcapacity bytes and frees the old storage.
    /// </summary>
    internal static unsafe void ByteVectorReallocate(std.cji* self, uint _Newcapacity)
    {
        int first = *(int*)self;
        uint size = (uint)(*(int*)((nint)self + 4) - first);
        byte* block = AllocateBytes((std.cjj*)self, _Newcapacity);
        memmove(block, (void*)first, size);
        ByteVectorTidy(self);
        *(int*)self = (int)block;
        *(int*)((nint)self + 4) = (int)block + (int)size;
        *(int*)((nint)self + 8) = (int)block + (int)_Newcapacity;
    }

    internal static unsafe void ByteVectorEmplaceBack(std.cji* self, byte* _Val)
    {
        byte value = *_Val;
        if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
        {
            uint size = ByteVectorSize(self);
            if (size == ByteVectorMaxSize(self))
            {
                _Xlength();
            }
            ByteVectorReallocate(self, ByteVectorCalculateGrowth(self, size + 1U));
        }
        int last = *(int*)((nint)self + 4);
        *(byte*)last = value;
        *(int*)((nint)self + 4) = last + 1;
    }

    internal static unsafe void IntVectorTidy(std.clb* self)
    {
        FreeVectorStorage(self);
    }

    /// <summary>
    /// Gives the vector empty storage for _Newcapacity ints.
    /// </summary>
    internal static unsafe void IntVectorBuyNonzero(std.clb* self, uint _Newcapacity)
    {
        uint bytes = IntVectorBytes(_Newcapacity);
        int block = (int)(bytes >= 4096U ? _Allocate_manually_vector_aligned(bytes) : (bytes != 0U ? @new(bytes) : null));
        *(int*)self = block;
        *(int*)((nint)self + 4) = block;
        *(int*)((nint)self + 8) = block + (int)bytes;
    }

    internal static unsafe void IntVectorConstructN(std.clb* self, uint _Count, int* _Val)
    {
        if (_Count != 0U)
        {
            IntVectorBuy(self, _Count);
            *(int*)((nint)self + 4) = (int)IntVectorFillN(self, (int*)*(int*)self, _Count, _Val);
        }
    }

    internal static unsafe int* FillIntsN(int* _Dest, uint _Count, int* _Val, std.clr* _Al)
    {
        for (uint index = 0U; index < _Count; index++)
        {
            _Dest[index] = *_Val;
        }
        return _Dest + _Count;
    }

    internal static unsafe void WordVectorTidy(std.cqs* self)
    {
        FreeVectorStorage(self);
    }

    internal static unsafe uint* FillWordsN(uint* _Dest, uint _Count, uint* _Val, std.cqx* _Al)
    {
        for (uint index = 0U; index < _Count; index++)
        {
            _Dest[index] = *_Val;
        }
        return _Dest + _Count;
    }

    /// <summary>
    /// Grows past the capacity: new storage of 1.5 times the old capacity or _Newsize words,
    /// whichever is more, keeping the words and filling the new ones with *_Val.
    /// </summary>
    internal static unsafe void WordVectorResizeReallocate(std.cqs* self, uint _Newsize, uint* _Val)
    {
        uint maximum = WordVectorMaxSize(self);
        if (_Newsize > maximum)
        {
            _Xlength();
        }
        uint size = WordVectorSize(self);
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
        uint newCapacity = capacity > maximum - (capacity >> 1) ? maximum : Math.Max(_Newsize, capacity + (capacity >> 1));
        uint bytes = newCapacity * 4U;
        uint* block = (uint*)(bytes >= 4096U ? _Allocate_manually_vector_aligned(bytes) : @new(bytes));
        uint* end = CopyWords((uint*)*(int*)self, (uint*)*(int*)((nint)self + 4), block);
        FillWordsN(end, _Newsize - size, _Val, (std.cqx*)self);
        WordVectorTidy(self);
        *(int*)self = (int)block;
        *(int*)((nint)self + 4) = (int)(block + _Newsize);
        *(int*)((nint)self + 8) = (int)(block + newCapacity);
    }

    /// <summary>
    /// Sets every bit from _First up to _Last when *_Val is true, clears them otherwise.
    /// </summary>
    internal static unsafe void FillBitsCore(std.cpr _First, std.cpr _Last, bool* _Val)
    {
        uint* word = (uint*)*(int*)&_First;
        int bit = *(int*)((nint)(&_First) + 4);
        uint* lastWord = (uint*)*(int*)&_Last;
        int lastBit = *(int*)((nint)(&_Last) + 4);
        while (word != lastWord || bit != lastBit)
        {
            if (*_Val)
            {
                *word |= 1U << bit;
            }
            else
            {
                *word &= ~(1U << bit);
            }
            if (++bit == 32)
            {
                bit = 0;
                word++;
            }
        }
    }

    /// <summary>
    /// Moves each 8-byte pair from [_First, _Last) to _Dest, clearing the source, and returns the
    /// end of the destination.
    /// </summary>
    internal static unsafe std.cbt* MoveSharedPointers(std.cbt* _First, std.cbt* _Last, std.cbt* _Dest, std.ccg* _Al)
    {
        for (std.cbt* next = _First; next != _Last; next = (std.cbt*)((nint)next + 8))
        {
            ConstructSharedPointer(_Al, _Dest, next);
            _Dest = (std.cbt*)((nint)_Dest + 8);
        }
        return _Dest;
    }

    internal static unsafe std.cca* MoveSharedPointers(std.cca* _First, std.cca* _Last, std.cca* _Dest, std.ccm* _Al)
    {
        for (std.cca* next = _First; next != _Last; next = (std.cca*)((nint)next + 8))
        {
            ConstructSharedPointer(_Al, _Dest, next);
            _Dest = (std.cca*)((nint)_Dest + 8);
        }
        return _Dest;
    }

    /// <summary>
    /// Destroys the vector of pairs: each counter is released, then the storage is freed.
    /// </summary>
    internal static unsafe void ChangeHistoryTidy(std.cbk* self)
    {
        SharedPointerBackoutDestroy((std.cdo*)self);
        FreeVectorStorage(self);
    }

    internal static unsafe void IntListInsert(std.bqz* self, std.bro* _Where, int* _Val)
    {
        std.bro* node = AllocateIntNodes((std.brm*)self, 1U);
        *(int*)((nint)node + 8) = *_Val;
        node->_Next = _Where;
        node->_Prev = _Where->_Prev;
        _Where->_Prev->_Next = node;
        _Where->_Prev = node;
        self->_Mysize++;
    }

    internal static unsafe void IntListFreeNonHead(std.brm* self, std.bro* _Head)
    {
        std.bro* node = _Head->_Next;
        while (node != _Head)
        {
            std.bro* next = node->_Next;
            delete(node, (uint)sizeof(std.bro));
            node = next;
        }
    }

    /// <summary>
    /// Destroys the list of strings: every node's string, the nodes and the head.
    /// </summary>
    internal static unsafe void EntryListTidy(std.clc* self)
    {
        int head = *(int*)self;
        int node = *(int*)head;
        while (node != head)
        {
            int next = *(int*)node;
            StringTidyDeallocate((std.@string*)(node + 8));
            DeallocateEntryNode((std.clq*)self, (std.clj*)node);
            node = next;
        }
        DeallocateEntryNode((std.clq*)self, (std.clj*)head);
    }

    /// <summary>
    /// Unlinks the nodes from _First up to _Last, destroys each with destroyNode and lowers the
    /// size at 4 by their count. All node kinds link next at 0 and previous at 4.
    /// </summary>
    private static unsafe void EraseListNodes(void* list, int first, int last, delegate*<void*, int, void> destroyNode)
    {
        if (first == last)
        {
            return;
        }
        int previous = *(int*)(first + 4);
        *(int*)previous = last;
        *(int*)(last + 4) = previous;
        for (int node = first; node != last;)
        {
            int next = *(int*)node;
            destroyNode(list, node);
            *(int*)((nint)list + 4) = *(int*)((nint)list + 4) - 1;
            node = next;
        }
    }

    private static unsafe void DestroyEntryNode(void* list, int node)
    {
        StringTidyDeallocate((std.@string*)(node + 8));
        DeallocateEntryNode((std.clq*)list, (std.clj*)node);
    }

    private static unsafe void DestroyResultNodeInList(void* list, int node)
    {
        DestroyResultNode((std.cqp*)list, (std.cqi*)node);
    }

    private static unsafe void DestroyAddressComponentNodeInList(void* list, int node)
    {
        DestroyAddressComponentNode((std.cqu*)list, (std.cqk*)node);
    }

    internal static unsafe void EntryListErase(std.clc* self, std.cli _First, std.cli _Last)
    {
        EraseListNodes(self, *(int*)&_First, *(int*)&_Last, &DestroyEntryNode);
    }

    internal static unsafe void ResultListErase(std.cqa* self, std.cpq _First, std.cpq _Last)
    {
        EraseListNodes(self, *(int*)&_First, *(int*)&_Last, &DestroyResultNodeInList);
    }

    internal static unsafe void AddressComponentListErase(std.cqh* self, std.cps _First, std.cps _Last)
    {
        EraseListNodes(self, *(int*)&_First, *(int*)&_Last, &DestroyAddressComponentNodeInList);
    }

    /// <summary>
    /// Inserts a node before _Where and moves the shared pointer *_Val into it.
    /// </summary>
    internal static unsafe void PhotoListInsert(std.cey* self, int _Where, std.cez* _Val)
    {
        if ((uint)*(int*)((nint)self + 4) == PhotoListMaxSize(self))
        {
            throw new InvalidOperationException("list too long");
        }
        std.cfd* node = AllocatePhotoNodes((std.cfb*)self, 1U);
        PhotoPointerMoveConstruct((std.cez*)((nint)node + 8), _Val);
        int previous = *(int*)(_Where + 4);
        *(int*)node = _Where;
        *(int*)((nint)node + 4) = previous;
        *(int*)previous = (int)node;
        *(int*)(_Where + 4) = (int)node;
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
    }

    /// <summary>
    /// Destroys the photo list: every node releases its pointer and is freed, then the head.
    /// </summary>
    internal static unsafe void PhotoListTidy(std.cey* self)
    {
        int head = *(int*)self;
        int node = *(int*)head;
        while (node != head)
        {
            int next = *(int*)node;
            DestroyPhotoNode((std.cfb*)self, (std.cfd*)node);
            node = next;
        }
        DeallocatePhotoNode((std.cfb*)self, (std.cfd*)head);
    }

    /// <summary>
    /// Drops one use. The last use destroys the object (entry 0 of the block's table) and drops
    /// the weak count that all uses held together; the last weak reference frees the block
    /// (entry 1).
    /// </summary>
    internal static unsafe void _Decref(std._Ref_count_base* self)
    {
        if (--self->_Uses == 0)
        {
            nint* table = (nint*)*(int*)self;
            ((delegate*<std._Ref_count_base*, void>)table[0])(self);
            if (--self->_Weaks == 0)
            {
                ((delegate*<std._Ref_count_base*, void>)table[1])(self);
            }
        }
    }

    internal static unsafe void _Decref(uint counter)
    {
        _Decref((std._Ref_count_base*)counter);
    }

    private static int mitoFotoInfoBlockTable;

    /// <summary>
    /// The table of make_shared's block for a CMitoFotoInfo: destroy the info (PhotoInfoBlockDestroy), free the 168
    /// bytes.
    /// </summary>
    internal static unsafe nint* MitoFotoInfoBlockTable()
    {
        lock (heapLock)
        {
            if (mitoFotoInfoBlockTable == 0)
            {
                nint* table = (nint*)@new(16U);
                table[0] = (nint)(delegate*<std.cff*, void>)&PhotoInfoBlockDestroy;
                table[1] = (nint)(delegate*<std.cff*, void>)&FreeMitoFotoInfoBlock;
                mitoFotoInfoBlockTable = (int)table;
            }
            return (nint*)mitoFotoInfoBlockTable;
        }
    }

    private static unsafe void FreeMitoFotoInfoBlock(std.cff* self)
    {
        delete(self, (uint)sizeof(std.cff));
    }

    internal static unsafe sbyte* StreamBufferGptr(std.jf* self)
    {
        return (sbyte*)*(int*)((nint)self + 4);
    }

    internal static unsafe sbyte* StreamBufferEback(std.jf* self)
    {
        return (sbyte*)*(int*)self;
    }

    internal static unsafe void StreamBufferGbump(std.jf* self, int _Off)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + _Off;
    }

    /// <summary>
    /// Frees the buffer when the string buffer allocated it (state bit 1).
    /// </summary>
    internal static unsafe void StringBufferTidy(std.pb* self)
    {
        std.pc* buffer = (std.pc*)self;
        if ((buffer->_Mode & 1) != 0)
        {
            delete((void*)*(int*)buffer);
            buffer->_Mode &= ~1;
        }
    }

    internal static unsafe void StreamBufferDestroy(std.ix* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
}
