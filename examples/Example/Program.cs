// The native host's part: it builds the native objects the module works on from the command line
// and prints what the module computed.
// Usage: Example SERVER DATABASE USER PASSWORD REGISTRATION-DATE [POSTAL-CODE ...]
using System;
using System.Configuration;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class Program
{
    /// <summary>
    /// Takes the block from the module's own allocator, so the module can later free it, and zeroes
    /// every byte, so list links, sizes and handle slots built in it start at zero.
    /// </summary>
    private static void* Alloc(int bytes)
    {
        byte* block = (byte*)Module1.@new((uint)bytes);
        Module1.ZeroBytes(block, block + bytes);
        return block;
    }

    /// <summary>
    /// Builds an empty std::string at self (size 0, inline capacity 15), then assigns the ASCII
    /// bytes; non-ASCII characters become '?', and text longer than 15 bytes moves to a separate
    /// block.
    /// </summary>
    private static std.@string* String(void* self, string text)
    {
        Module1.ConstructEmptyStrings((std.@string*)self, 1U, null);
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        fixed (byte* chars = bytes)
        {
            // The array stays pinned only while StringAssign copies the bytes into the string's
            // own storage.
            return Module1.StringAssign((std.@string*)self, (sbyte*)chars, (uint)bytes.Length);
        }
    }

    /// <summary>
    /// Links node before the list's head and counts it, as push_back does.
    /// </summary>
    private static void Append(void* list, void* node)
    {
        // Word 0 of the list is its head node, and the head's previous link at 4 is the last node;
        // the list's size is at 4, and node addresses are kept in 4-byte slots.
        int head = *(int*)list;
        int last = *(int*)(head + 4);
        *(int*)node = head;
        *(int*)((nint)node + 4) = last;
        *(int*)last = (int)node;
        *(int*)(head + 4) = (int)node;
        *(int*)((nint)list + 4) += 1;
    }

    /// <summary>
    /// A geocoding result node whose one address component is the postal code.
    /// </summary>
    private static void* PostalCodeResult(string postalCode)
    {
        // The 160-byte node is the next and previous links at 0 and 4 plus the 152-byte Result at
        // 8; the Result's component list is its word 0, so it sits at node + 8.
        byte* node = (byte*)Alloc(160);
        Module1.AddressComponentListCreateHead((std.cqh*)(node + 8));
        // The 64-byte component node is the links plus the 56-byte AddressComponent at 8: long
        // name at 8, short name at 32 (8 + 24), types list at 56 (8 + 48).
        byte* component = (byte*)Alloc(64);
        // The comparer reads the long name, so both names get the code.
        String(component + 8, postalCode);
        String(component + 32, postalCode);
        Module1.EntryListCreateHead((std.clc*)(component + 56));
        // 32 bytes: the links plus one 24-byte std::string at 8.
        byte* type = (byte*)Alloc(32);
        String(type + 8, "postal_code");
        Append(component + 56, type);
        Append(node + 8, component);
        return node;
    }

    private static string ClassName(CRuntimeClass* runtimeClass)
    {
        return Marshal.PtrToStringAnsi((IntPtr)runtimeClass->m_lpszClassName);
    }

    private static int Main(string[] args)
    {
        // Fewer than five arguments prints the usage and exits with 2.
        if (args.Length < 5)
        {
            Console.Error.WriteLine("usage: Example SERVER DATABASE USER PASSWORD REGISTRATION-DATE [POSTAL-CODE ...]");
            return 2;
        }
        // Touching Module1 runs its static constructor first, so the count reflects the
        // initializers it ran.
        Console.WriteLine("initializers run: " + Module1.runtimeInitializations);

        // 96 bytes hold four 24-byte strings: server, database, user and password at 0, 24, 48 and
        // 72.
        CDbConnectionInfo* info = (CDbConnectionInfo*)Alloc(96);
        for (int field = 0; field < 4; field++)
        {
            String((byte*)info + field * 24, args[field]);
        }
        ConnectionStringSettingsCollection connectionStrings = new ConnectionStringSettingsCollection();
        Module1.CreateWandModelContextConnectionString(connectionStrings);
        Module1.CreateWandEfEntitiesConnectionString(connectionStrings);
        // Both entries must already be in the collection; the name indexer gives null for a
        // missing one.
        Module1.SetExeConfigurationConnectionString(connectionStrings["WandModelContext"], info);
        Module1.SetExeConfigurationEntityConnectionString(connectionStrings["WandEfEntities"], info);
        Console.WriteLine("WandModelContext: " + connectionStrings["WandModelContext"].ConnectionString);
        Console.WriteLine("WandEfEntities: " + connectionStrings["WandEfEntities"].ConnectionString);

        VehicleBrowserWindowProxy* proxy = (VehicleBrowserWindowProxy*)Alloc(8);
        VehicleBrowserWindowHandle* window = Module1.AllocVehicleBrowserWindowHandle((VehicleBrowserWindowHandle*)((nint)proxy + 4));
        Module1.SetVehicleBrowserWindow(window, new WandView.VehicleBrowserWindow());
        // ToManagedDateTime reads the OLE date as the double at the start of this block.
        ATL.COleDateTime* date = (ATL.COleDateTime*)Alloc(16);
        Module1.ToOleDateTime(date, DateTime.Parse(args[4], CultureInfo.InvariantCulture));
        Module1.SetImmatricolazione(proxy, *date);
        // The local date is reset before the read, so the printed date comes from the proxy.
        Module1.OleDateTimeConstruct(date);
        Module1.GetImmatricolazione(proxy, date);
        Console.WriteLine("registration date read back: " + Module1.ToManagedDateTime(*date).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        Module1.FreeVehicleBrowserWindowHandle(window);

        // The program keeps its templates in 4-byte native slots.
        byte* slots = (byte*)Alloc(7 * 4);
        Module1.CreateRicambiWpfDocTemplates((CSMultiDocTemplate**)slots, (CSMultiDocTemplate**)(slots + 4), (CSMultiDocTemplate**)(slots + 8), (CSMultiDocTemplate**)(slots + 12), (CSMultiDocTemplate**)(slots + 16), (CSMultiDocTemplate**)(slots + 20), (CSMultiDocTemplate**)(slots + 24));
        for (int slot = 0; slot < 7; slot++)
        {
            // Slot 3, for example, is the address stored at offset 12.
            CMultiDocTemplate* template = (CMultiDocTemplate*)*(int*)(slots + slot * 4);
            Console.WriteLine("template " + template->m_nIDResource + ": " + ClassName(template->m_pDocClass) + ", " + ClassName(template->m_pFrameClass) + ", " + ClassName(template->m_pViewClass));
        }

        std.cqa* results = (std.cqa*)Alloc(8);
        Module1.ResultListCreateHead(results);
        // Postal codes start at args[5]; with none, an empty list is sorted and printed.
        for (int index = 5; index < args.Length; index++)
        {
            Append(results, PostalCodeResult(args[index]));
        }
        // Codes compare as unsigned bytes, then by length: "00186 20121 201" prints as "00186 201
        // 20121".
        Module1.ResultListSortByPostalCode(results, default(GoogleApisMapsApiGeocode.ResultPostalCodeComp));
        StringBuilder sorted = new StringBuilder("postal codes sorted:");
        int head = *(int*)results;
        for (int node = *(int*)head; node != head; node = *(int*)node)
        {
            // The Result at node + 8 begins with its component list head; that head's next is the
            // first component node, whose long name is at + 8. Each result here has one component.
            sorted.Append(' ').Append(Module1.ToManagedString((std.@string*)(*(int*)*(int*)(node + 8) + 8)));
        }
        Console.WriteLine(sorted);
        return 0;
    }
}
