internal partial class Module1
{
    /// <summary>
    /// Destroys the result's address components list; the rest of the result needs no teardown.
    /// </summary>
    internal static unsafe void ResultDestroy(GoogleApisMapsApiGeocode.Result* self)
    {
        std.cqh* components = (std.cqh*)self;
        std.cqk* head = (std.cqk*)*(int*)components;
        std.cps first;
        std.cps last;
        AddressComponentListIteratorConstruct(&first, (std.cqk*)*(int*)head, null);
        AddressComponentListIteratorConstruct(&last, head, null);
        AddressComponentListErase(components, first, last);
        DeallocateAddressComponentNode((std.cqu*)components, head);
    }

    /// <summary>
    /// Destroys the component's names and types; bit 0 of flags frees its 56 bytes as well.
    /// </summary>
    internal static unsafe void* DeleteAddressComponent(GoogleApisMapsApiGeocode.AddressComponent* self, uint flags)
    {
        StringTidyDeallocate((std.@string*)self);
        StringTidyDeallocate((std.@string*)((nint)self + 24));
        EntryListTidy((std.clc*)((nint)self + 48));
        if ((flags & 1U) != 0U)
        {
            delete(self, (uint)sizeof(GoogleApisMapsApiGeocode.AddressComponent));
        }
        return self;
    }

    /// <summary>
    /// Sorts the _Size nodes after _Head by the comparer, keeping equal results in their order,
    /// and relinks them.
    /// </summary>
    internal static unsafe void SortResultNodes(std.cqi* _Head, uint _Size, GoogleApisMapsApiGeocode.ResultPostalCodeComp _Pred)
    {
        int[] nodes = new int[_Size];
        int node = *(int*)_Head;
        for (uint index = 0U; index < _Size; index++)
        {
            nodes[index] = node;
            node = *(int*)node;
        }
        for (int index = 1; index < nodes.Length; index++)
        {
            int moving = nodes[index];
            int slot = index;
            while (slot > 0 && _Pred.Less((GoogleApisMapsApiGeocode.Result*)(moving + 8), (GoogleApisMapsApiGeocode.Result*)(nodes[slot - 1] + 8)))
            {
                nodes[slot] = nodes[slot - 1];
                slot--;
            }
            nodes[slot] = moving;
        }
        int previous = (int)_Head;
        foreach (int sorted in nodes)
        {
            *(int*)previous = sorted;
            *(int*)(sorted + 4) = previous;
            previous = sorted;
        }
        *(int*)previous = (int)_Head;
        *(int*)((nint)_Head + 4) = previous;
    }
}
