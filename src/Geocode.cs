// The geocoding result classes as the native program keeps them.
using System.Runtime.InteropServices;

namespace GoogleApisMapsApiGeocode
{
    /// <summary>
    /// Long name at 0 and short name at 24 (std::strings), types at 48 (list of std::strings).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct AddressComponent { }

    /// <summary>
    /// The address components list at 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct Result { }

    /// <summary>
    /// Orders results by the long name of their "postal_code" component; a result without one
    /// counts as having an empty postal code.
    /// </summary>
    internal struct ResultPostalCodeComp
    {
        internal unsafe bool Less(Result* left, Result* right)
        {
            std.@string empty;
            Module1.ConstructEmptyStrings(&empty, 1U, null);
            std.@string* leftCode = PostalCode(left);
            std.@string* rightCode = PostalCode(right);
            return Module1.StringCompare(leftCode != null ? leftCode : &empty, rightCode != null ? rightCode : &empty) < 0;
        }

        private static unsafe std.@string* PostalCode(Result* result)
        {
            int head = *(int*)result;
            for (int node = *(int*)head; node != head; node = *(int*)node)
            {
                int typesHead = *(int*)(node + 8 + 48);
                for (int type = *(int*)typesHead; type != typesHead; type = *(int*)type)
                {
                    if (Module1.ToManagedString((std.@string*)(type + 8)) == "postal_code")
                    {
                        return (std.@string*)(node + 8);
                    }
                }
            }
            return null;
        }
    }
}
