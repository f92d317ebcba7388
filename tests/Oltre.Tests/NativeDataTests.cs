/*
 * Builds native lists, shared-pointer control blocks and GCHandle wrappers by hand at fixed 32-bit
 * offsets, then checks Module1's sort, erase, push, destroy and setter routines against them.
 * Append and AddComponent link nodes the way push_back would, so each sentinel and count is
 * consistent before Module1 reads them. Teardown checks save addresses first, then use
 * IsHeapBlockInUse and use counts to see what was freed or only released.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class NativeDataTests
{
    /// <summary>
    /// The slot holds a 32-bit GCHandle value, and the handle's target is the managed object stored
    /// there.
    /// </summary>
    private static object Target(void* slot) => GCHandle.FromIntPtr(new IntPtr(*(int*)slot)).Target;

    /// <summary>
    /// Links node before the list's head and counts it, as push_back does.
    /// </summary>
    private static void Append(void* list, void* node)
    {
        // Word 0 of the list is the head sentinel, and the sentinel's word 4 is the current last
        // node.
        int head = Native.Slot(list, 0);
        int last = *(int*)(head + 4);
        // The new node's next is the head and its prev is the old last node; then both neighbours
        // point at it, and the count at list offset 4 grows by one.
        Native.SetSlot(node, 0, (void*)head);
        Native.SetSlot(node, 4, (void*)last);
        *(int*)last = (int)node;
        *(int*)(head + 4) = (int)node;
        *(int*)((nint)list + 4) += 1;
    }

    private static void AddComponent(std.cqh* components, string longName, string type)
    {
        // A component node keeps two strings, at 8 and 32, both set to longName here, and its own
        // type list at 56 holding one type string.
        byte* node = (byte*)Native.Alloc(64);
        Native.String(node + 8, longName);
        Native.String(node + 32, longName);
        Module1.EntryListCreateHead((std.clc*)(node + 56));
        byte* typeNode = (byte*)Native.Alloc(32);
        Native.String(typeNode + 8, type);
        Append(node + 56, typeNode);
        Append(components, node);
    }

    private static byte* ResultNode(string locality, string postalCode)
    {
        byte* node = (byte*)Native.Alloc(160);
        Module1.AddressComponentListCreateHead((std.cqh*)(node + 8));
        AddComponent((std.cqh*)(node + 8), locality, "locality");
        if (postalCode != null)
        {
            AddComponent((std.cqh*)(node + 8), postalCode, "postal_code");
        }
        return node;
    }

    /// <summary>
    /// Follows result + 8 to the component list's head, the head's next to the first component, and
    /// that node's string at 8, which is the locality.
    /// </summary>
    private static string Locality(int resultNode) => Module1.ToManagedString((std.@string*)(*(int*)*(int*)(resultNode + 8) + 8));

    [Fact]
    public void GeocodingResultsSortByPostalCodeAndEraseARange()
    {
        std.cqa* results = (std.cqa*)Native.Alloc(8);
        Module1.ResultListCreateHead(results);
        Append(results, ResultNode("Milano", "20100"));
        Append(results, ResultNode("Roma", "00118"));
        Append(results, ResultNode("Lecco", null));
        Append(results, ResultNode("Torino", "10121"));

        // The expected order puts the result without a postal code first, then "00118", "10121"
        // and "20100" ascending.
        Module1.ResultListSortByPostalCode(results, default(GoogleApisMapsApiGeocode.ResultPostalCodeComp));
        int head = Native.Slot(results, 0);
        int[] nodes = new int[4];
        // Walks the next links from the head and checks that each node's prev points at the one
        // before it.
        for (int index = 0, node = *(int*)head; index < 4; index++, node = *(int*)node)
        {
            nodes[index] = node;
            Assert.Equal(index == 0 ? head : nodes[index - 1], *(int*)(node + 4));
        }
        Assert.Equal(new[] { "Lecco", "Roma", "Torino", "Milano" }, Array.ConvertAll(nodes, Locality));
        // The head's prev is the last node.
        Assert.Equal(nodes[3], *(int*)(head + 4));

        // This is Roma's second component, its postal code node, saved before the erase so that
        // its block can be checked afterwards.
        int postalCodeNode = *(int*)*(int*)*(int*)(nodes[1] + 8);
        std.cpq first, last;
        *(int*)&first = nodes[1];
        *(int*)&last = head;
        // Iterators are bare node pointers, so the range from the second node up to the head
        // erases the last three results.
        Module1.ResultListEraseRange(results, first, last);
        Assert.Equal(1, Native.Slot(results, 4));
        // The one remaining node and the head now link only to each other.
        Assert.Equal((head, nodes[0]), (*(int*)nodes[0], *(int*)(head + 4)));
        // Erasing frees the result nodes and, inside them, their component nodes.
        Assert.DoesNotContain(true, Array.ConvertAll(new[] { nodes[1], nodes[2], nodes[3], postalCodeNode }, node => Module1.IsHeapBlockInUse((void*)node)));
    }

    [Fact]
    public void PhotoListReleasesItsPointersAndDestroysTheLastUse()
    {
        std.cey* photos = Module1.PhotoListConstruct((std.cey*)Native.Alloc(8));
        std._Ref_count_base* only = Native.PhotoInfoBlock("C:\\Pratiche\\2026\\foto\\anteriore.jpg", "front");
        std._Ref_count_base* shared = Native.PhotoInfoBlock("C:\\Pratiche\\2026\\foto\\posteriore.jpg", "rear");
        // A second use keeps shared alive through the list's destroy, so releasing it only lowers
        // the count.
        shared->_Uses = 2;
        // This is the first word of the path string at offset 12, which is expected to be freed
        // along with the block.
        int onlyPath = Native.Slot(only, 12);
        int head = Native.Slot(photos, 0);
        foreach (nint block in new[] { (nint)only, (nint)shared })
        {
            std.cez* pointer = (std.cez*)Native.Alloc(8);
            // The pointer holds the object at block offset 12 in word 0 and the control block in
            // word 4.
            Native.SetSlot(pointer, 0, (byte*)block + 12);
            Native.SetSlot(pointer, 4, (void*)block);
            Module1.PhotoListPushBack(photos, pointer);
            // PushBack moves the pointer, leaving both of its words zero.
            Assert.Equal((0, 0), (Native.Slot(pointer, 0), Native.Slot(pointer, 4)));
        }
        Assert.Equal(2, Native.Slot(photos, 4));
        // The head's prev is the last node, whose word 8 holds the second pointer's object
        // address.
        Assert.Equal((int)shared + 12, *(int*)(*(int*)(head + 4) + 8));

        // Destroy releases the elements: only reaches zero uses and is freed with its path buffer,
        // while shared drops from 2 to 1 and keeps its text.
        Module1.PhotoListDestroy(photos);
        Assert.False(Module1.IsHeapBlockInUse(only));
        Assert.False(Module1.IsHeapBlockInUse((void*)onlyPath));
        Assert.False(Module1.IsHeapBlockInUse((void*)head));
        Assert.Equal((1, 1), (shared->_Uses, shared->_Weaks));
        Assert.Equal("C:\\Pratiche\\2026\\foto\\posteriore.jpg", Module1.ToManagedString((std.@string*)((nint)shared + 12)));
    }

    private static void* Wrapper()
    {
        // Word 4 of the wrapper holds a GCHandle allocated for null, which each setter fills.
        void* wrapper = Native.Alloc(8);
        *(int*)((nint)wrapper + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return wrapper;
    }

    [Fact]
    public void DatWrappersHoldWhatIsSetAndFreeTheirHandle()
    {
        var wrappers = new (Action<IntPtr, object> set, Action<IntPtr> destroy, object value)[]
        {
            ((w, v) => Module1.SetPositionItaly((NativeDatPositionItaly*)w, (Dat.PositionItaly)v), w => Module1.DestroyInPlace((NativeDatPositionItaly*)w), new Dat.PositionItaly()),
            ((w, v) => Module1.SetCalcResultItaly((NativeDatCalcResultItaly*)w, (Dat.calcResultItaly)v), w => Module1.DestroyInPlace((NativeDatCalcResultItaly*)w), new Dat.calcResultItaly()),
            ((w, v) => Module1.SetVehicleDataItaly((NativeDatVehicleDataItaly*)w, (Dat.VehicleDataItaly)v), w => Module1.DestroyInPlace((NativeDatVehicleDataItaly*)w), new Dat.VehicleDataItaly()),
            ((w, v) => Module1.SetRegistrationData((NativeDatRegistrationData*)w, (Dat.RegistrationData)v), w => Module1.DestroyInPlace((NativeDatRegistrationData*)w), new Dat.RegistrationData()),
            ((w, v) => Module1.SetRepairCalculation((NativeDatRepairCalculation*)w, (Dat.RepairCalculation)v), w => Module1.DestroyInPlace((NativeDatRepairCalculation*)w), new Dat.RepairCalculation()),
            ((w, v) => Module1.SetVehicle((NativeDatVehicle*)w, (Dat.Vehicle)v), w => Module1.DestroyInPlace((NativeDatVehicle*)w), new Dat.Vehicle()),
            ((w, v) => Module1.SetDossier((NativeDatDossier*)w, (Dat.Dossier)v), w => Module1.DestroyInPlace((NativeDatDossier*)w), new Dat.Dossier()),
            ((w, v) => Module1.SetContractResult((NativeDatGetContractResponseContractResult*)w, (Dat.getContractResponseContractResult)v), w => Module1.DestroyInPlace((NativeDatGetContractResponseContractResult*)w), new Dat.getContractResponseContractResult()),
        };
        foreach (var (set, destroy, value) in wrappers)
        {
            void* wrapper = Wrapper();
            set((IntPtr)wrapper, value);
            // The setter stores the value object itself in the handle.
            Assert.Same(value, Target((byte*)wrapper + 4));
            destroy((IntPtr)wrapper);
            // DestroyInPlace frees the handle and zeroes its word.
            Assert.Equal(0, Native.Slot(wrapper, 4));
        }

        VehicleRepairServiceClientHandle* client = Module1.AllocVehicleRepairServiceClientHandle((VehicleRepairServiceClientHandle*)Native.Alloc(4));
        Dat.VehicleRepairServiceClient service = new Dat.VehicleRepairServiceClient();
        Module1.SetVehicleRepairServiceClient(client, service);
        // The client handle round-trips the same object, and Free then zeroes its word.
        Assert.Same(service, Module1.GetVehicleRepairServiceClient(client));
        Module1.FreeVehicleRepairServiceClientHandle(client);
        Assert.Equal(0, *(int*)client);
    }

    [Fact]
    public void ChangeHistoryReleasesEachElementsCounter()
    {
        std._Ref_count_base* last = Native.PhotoInfoBlock("a", "b");
        std._Ref_count_base* kept = Native.PhotoInfoBlock("c", "d");
        kept->_Uses = 2;
        std.cbk* history = (std.cbk*)Native.Alloc(12);
        byte* storage = (byte*)Native.Alloc(16);
        // These are two 8-byte elements with the control block in each element's word 4; their
        // object words stay zero.
        Native.SetSlot(storage, 4, last);
        Native.SetSlot(storage, 12, kept);
        Native.SetSlot(history, 0, storage);
        Native.SetSlot(history, 4, storage + 16);
        Native.SetSlot(history, 8, storage + 16);
        // Elements are 8 bytes apart, so index 1 is storage + 8.
        Assert.True(Module1.ChangeHistoryElementAt(history, 1U) == storage + 8);

        // Destroy releases the elements' counters: last, with one use, is freed, while kept drops
        // from 2 to 1.
        Module1.ChangeHistoryDestroy(history);
        Assert.False(Module1.IsHeapBlockInUse(last));
        Assert.False(Module1.IsHeapBlockInUse(storage));
        Assert.Equal(1, kept->_Uses);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Native.Slot(history, 0), Native.Slot(history, 4), Native.Slot(history, 8) });
    }

    [Fact]
    public void ProductServiceChecksReleaseTheirParameterAndAnswerTrue()
    {
        std._Ref_count_base* counter = Native.PhotoInfoBlock("a", "b");
        counter->_Uses = 5;
        std.agk* parameters = (std.agk*)Native.Alloc(8);
        // The parameter's control block sits at word 4.
        Native.SetSlot(parameters, 4, counter);
        Assert.True(Module1.ixq(null, default, parameters, true));
        Assert.True(Module1.ixr(null, default, parameters, false));
        Assert.True(Module1.ixs(null, default, parameters, false));
        // ixt takes the same parameter block cast to aeu*; the four calls together lower the count
        // from 5 to 1.
        Assert.True(Module1.ixt(null, (std.aeu*)parameters));
        Assert.Equal(1, counter->_Uses);
        // A parameter with no control block still answers true.
        Assert.True(Module1.ixq(null, default, (std.agk*)Native.Alloc(8), false));
        Assert.Equal(1U, Module1.ixm(null));
    }
}
