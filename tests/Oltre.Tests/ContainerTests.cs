/*
 * Drives Module1's native string, vector, bit, list and stream-buffer helpers on zeroed blocks
 * from Native.Alloc. Each object is either built by its own construct call or laid out word by
 * word with Native.SetSlot. Frees are checked by saving block addresses before a destroy call and
 * asking IsHeapBlockInUse about them afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ContainerTests
{
    /// <summary>
    /// Copies exactly WideStringSize characters, so nothing past the reported size reaches the
    /// managed string.
    /// </summary>
    private static string Wide(std.wstring* text) => new string(Module1.WideStringChars(text), 0, (int)Module1.WideStringSize(text));

    [Fact]
    public void StringsGrowCutCompareAndAssign()
    {
        std.@string* text = Native.String("abc");
        // Growing from 3 to 20 appends 17 fill characters after the existing text.
        Module1.StringResize(text, 20U, (sbyte)'x');
        Assert.Equal("abcxxxxxxxxxxxxxxxxx", Module1.ToManagedString(text));
        Module1.StringResize(text, 2U, (sbyte)'y');
        Assert.Equal("ab", Module1.ToManagedString(text));
        Assert.Equal((sbyte)'b', *Module1.StringAt(text, 1U));
        // Index 2 equals the new size, so StringAt rejects it.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.StringAt(text, 2U));

        // This wide string gets no construct call: it is a zeroed 24-byte block whose word at
        // offset 20 is set by hand before the first resize.
        std.wstring* wide = (std.wstring*)Native.Alloc(24);
        *(uint*)((nint)wide + 20) = 7U;
        Module1.WideStringResize(wide, 3U, 'é');
        // From "ééé" the resize appends nine 'w', so 3 + 9 = 12.
        Module1.WideStringResize(wide, 12U, 'w');
        Assert.Equal("éééwwwwwwwww", Wide(wide));
        // Shrinking to 4 keeps "éééw"; the 'z' fill is not used.
        Module1.WideStringResize(wide, 4U, 'z');
        Assert.Equal("éééw", Wide(wide));

        Assert.True(Module1.StringEquals(Native.String("same"), Native.String("same")));
        Assert.True(Module1.StringNotEquals(Native.String("same"), Native.String("sam")));
        // StringLess is lexicographic and strict: a proper prefix sorts first, and equal strings
        // are not less.
        Assert.True(Module1.StringLess(Native.String("abc"), Native.String("abd")));
        Assert.True(Module1.StringLess(Native.String("ab"), Native.String("abc")));
        Assert.False(Module1.StringLess(Native.String("abc"), Native.String("abc")));

        std.@string* kept = Native.String("a text that lives in its own block");
        Assert.True(Module1.StringAssign(kept, kept) == kept);
        Assert.Equal("a text that lives in its own block", Module1.ToManagedString(kept));
        std.@string* target = Native.String("old");
        Module1.StringAssign(target, kept);
        // The tuple also expects kept to report size 0 once it has been assigned from.
        Assert.Equal(("a text that lives in its own block", 0U), (Module1.ToManagedString(target), Module1.StringSize(kept)));
    }

    [Fact]
    public void ByteVectorGrowsAndChecksItsSubscript()
    {
        std.cji* bytes = Module1.ByteVectorConstruct((std.cji*)Native.Alloc(12));
        for (byte value = 0; value < 40; value++)
        {
            Module1.ByteVectorPushBack(bytes, &value);
        }
        Assert.Equal(40U, Module1.ByteVectorSize(bytes));
        for (uint index = 0; index < 40; index++)
        {
            Assert.Equal(index, *Module1.ByteVectorAt(bytes, index));
        }
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.ByteVectorAt(bytes, 40U));
        // The data pointer is read before the destroy so that its freed block can be checked
        // afterwards.
        byte* storage = Module1.ByteVectorData(bytes);
        Module1.ByteVectorDestroy(bytes);
        Assert.False(Module1.IsHeapBlockInUse(storage));
        // Destroy also zeroes the word at offset 8 of the vector.
        Assert.Equal(0, Native.Slot(bytes, 8));
    }

    [Fact]
    public void IntAndWordVectorsFillAndResize()
    {
        int five = 5;
        std.clb* ints = Module1.IntVectorConstruct((std.clb*)Native.Alloc(12), 3U, &five, null);
        Assert.Equal(3U, Module1.IntVectorSize(ints));
        Assert.Equal(new[] { 5, 5, 5 }, new[] { *Module1.IntVectorAt(ints, 0), *Module1.IntVectorAt(ints, 1), *Module1.IntVectorAt(ints, 2) });

        std.cqs* words = Module1.WordVectorInitialize((std.cqs*)Native.Alloc(12));
        uint one = 1U, two = 2U, three = 3U;
        // Trace: resizing to 4 with 1 gives [1,1,1,1]; resizing to 2 keeps [1,1] and ignores the
        // fill; resizing to 3 with 2 gives [1,1,2].
        Module1.WordVectorResize(words, 4U, &one);
        Module1.WordVectorResize(words, 2U, &two);
        Module1.WordVectorResize(words, 3U, &two);
        Assert.Equal(new uint[] { 1, 1, 2 }, new[] { *Module1.WordVectorAt(words, 0), *Module1.WordVectorAt(words, 1), *Module1.WordVectorAt(words, 2) });
        // Growing to 9 appends six 3s, and index 8 is the last of them.
        Module1.WordVectorResize(words, 9U, &three);
        Assert.Equal(9U, Module1.WordVectorSize(words));
        Assert.Equal(new uint[] { 1, 1, 2, 3, 3 }, new[] { *Module1.WordVectorAt(words, 0), *Module1.WordVectorAt(words, 1), *Module1.WordVectorAt(words, 2), *Module1.WordVectorAt(words, 3), *Module1.WordVectorAt(words, 8) });
    }

    [Fact]
    public void BitsFillAcrossAWordAndIteratorsMoveBothWays()
    {
        uint* storage = (uint*)Native.Alloc(8);
        std.cpr* first = Module1.BitIteratorConstruct((std.cpr*)Native.Alloc(8), storage, null);
        std.cpr* last = Module1.BitIteratorConstruct((std.cpr*)Native.Alloc(8), storage, null);
        Module1.BitIteratorAdvance(first, 30);
        // Bits 30 to 33 cross the boundary between the two words.
        Module1.BitIteratorAdvance(last, 34);
        // Distance takes the later iterator first: 34 − 30 = 4.
        Assert.Equal(4, Module1.BitIteratorDistance((std.cpp*)last, (std.cpp*)first));
        bool set = true;
        Module1.FillBits(*first, *last, &set);
        // Bits 30 and 31 of word 0 give 0xC0000000; bits 32 and 33 are bits 0 and 1 of word 1,
        // giving 0x3.
        Assert.Equal(new uint[] { 0xC0000000, 0x3 }, new[] { storage[0], storage[1] });
        set = false;
        Module1.FillBits(*first, *last, &set);
        Assert.Equal(new uint[] { 0, 0 }, new[] { storage[0], storage[1] });

        Module1.BitIteratorAdvance(last, -5);
        // The iterator holds a word pointer at offset 0 and a bit offset at 4, and 34 − 5 = 29.
        Assert.Equal(((int)storage, 29), (Native.Slot(last, 0), Native.Slot(last, 4)));
        Module1.BitIteratorAdvance(last, -30);
        // 29 − 30 = −1, which becomes bit 31 of the word 4 bytes below storage.
        Assert.Equal(((int)storage - 4, 31), (Native.Slot(last, 0), Native.Slot(last, 4)));
    }

    [Fact]
    public void IntListKeepsInsertionOrderAndFreesEveryNode()
    {
        std.bqz* list = Module1.IntListConstruct((std.bqz*)Native.Alloc(8));
        for (int value = 1; value <= 3; value++)
        {
            Module1.IntListPushBack(list, &value);
        }
        Assert.Equal(3U, list->_Mysize);
        std.bro* head = list->_Myhead;
        // Node addresses are saved before the destroy; each node's value sits at offset 8.
        nint[] nodes = { (nint)head->_Next, (nint)head->_Next->_Next, (nint)head->_Prev };
        Assert.Equal(new[] { 1, 2, 3 }, Array.ConvertAll(nodes, node => *(int*)(node + 8)));
        // The last node links back to the head sentinel.
        Assert.True(head->_Prev->_Next == head);
        Module1.IntListDestroy(list);
        Assert.DoesNotContain(true, Array.ConvertAll(nodes, node => Module1.IsHeapBlockInUse((void*)node)));
        Assert.False(Module1.IsHeapBlockInUse(head));
    }

    [Fact]
    public void StringListWalksToItsEndAndNoFurther()
    {
        CStringList* list = (CStringList*)Native.Alloc(8);
        CStringList.CNode* second = (CStringList.CNode*)Native.Alloc(12);
        CStringList.CNode* first = (CStringList.CNode*)Native.Alloc(12);
        // Slot 0 holds the next node and slot 8 the text; second's slot 0 stays zero, and that
        // ends the walk.
        Native.SetSlot(first, 0, second);
        Native.SetSlot(first, 8, Native.Chars("ricambi"));
        Native.SetSlot(second, 8, Native.Chars("manodopera"));
        // The list's word at offset 4 holds the head node.
        Native.SetSlot(list, 4, first);

        __POSITION* position = Module1.StringListGetHeadPosition(list);
        Assert.Equal("ricambi", Module1.ToManagedString(Module1.StringListGetNext(list, &position)));
        Assert.Equal("manodopera", Module1.ToManagedString(Module1.StringListGetNext(list, &position)));
        Assert.True(position == null);
        __POSITION** end = (__POSITION**)Native.Alloc(8);
        // A position that already holds null makes GetNext throw.
        Assert.Throws<ArgumentException>(() => Module1.StringListGetNext(list, end));
        Assert.True(Module1.StringListGetHeadPosition((CStringList*)Native.Alloc(8)) == null);
    }

    [Fact]
    public void StringBufferPutsBackOnlyWhatItMay()
    {
        sbyte* chars = Native.Chars("abc");
        std.pc* buffer = (std.pc*)Native.Alloc(16);
        // The three slots point at the start, at 'c', and one past the end of "abc".
        Native.SetSlot(buffer, 0, chars);
        Native.SetSlot(buffer, 4, chars + 2);
        Native.SetSlot(buffer, 8, chars + 3);
        buffer->_Mode = 2;

        // Under _Mode 2, putting back 'x' fails because the character before the current one is
        // 'b', and nothing moves.
        Assert.Equal(-1, Module1.StringBufferPbackfail(buffer, 'x'));
        Assert.Equal((int)(chars + 2), Native.Slot(buffer, 4));
        Assert.Equal('b', Module1.StringBufferPbackfail(buffer, 'b'));
        buffer->_Mode = 0;
        // Under _Mode 0, a different character overwrites the previous one, turning 'a' into 'z'.
        Assert.Equal('z', Module1.StringBufferPbackfail(buffer, 'z'));
        Assert.Equal(("zbc", (int)chars), (new string(chars), Native.Slot(buffer, 4)));
        Assert.Equal(-1, Module1.StringBufferPbackfail(buffer, -1));
        Native.SetSlot(buffer, 4, chars + 1);
        // Away from the start, −1 steps back one character without writing and returns 0.
        Assert.Equal(0, Module1.StringBufferPbackfail(buffer, -1));
        Assert.Equal((int)chars, Native.Slot(buffer, 4));
        Native.SetSlot(buffer, 4, null);
        Assert.Equal(-1, Module1.StringBufferPbackfail(buffer, -1));
    }

    [Fact]
    public void StreamTeardownFreesOnlyTheBufferItAllocated()
    {
        sbyte* allocated = Native.Chars("abc");
        std.pb* stream = (std.pb*)Native.Alloc(120);
        Native.SetSlot(stream, 104, allocated);
        Native.SetSlot(stream, 108, allocated + 1);
        Native.SetSlot(stream, 112, allocated + 3);
        ((std.pc*)((nint)stream + 104))->_Mode = 1;
        // With _Mode 1, the destroy frees the character block and clears all three pointers.
        Module1.StringStreamDestroy(stream);
        Assert.False(Module1.IsHeapBlockInUse(allocated));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Native.Slot(stream, 104), Native.Slot(stream, 108), Native.Slot(stream, 112) });

        sbyte* lent = Native.Chars("abc");
        detail.cgx* other = (detail.cgx*)Native.Alloc(120);
        Native.SetSlot(other, 104, lent);
        // With _Mode left at 0, the lent block stays allocated; only the pointer at 104 is
        // cleared.
        Module1.StringStreamDestroy(other);
        Assert.True(Module1.IsHeapBlockInUse(lent));
        Assert.Equal(0, Native.Slot(other, 104));
    }
}
