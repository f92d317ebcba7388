internal partial class Module1 {
    internal static unsafe void ByteVectorDestroy(std.cji* a)
    {
        ByteVectorTidy(a);
    }

    internal static unsafe std.cjj* jhx(std.cjj* a)
    {
        return a;
    }

    /// <summary>
    /// Measures a zero-terminated string and passes its length to StringAssign, not counting the terminator.
    /// An empty string gives a count of 0.
    /// </summary>
    internal static unsafe std.@string* StringAssign(std.@string* a, sbyte* _Ptr)
    {
        // _P walks forward from _Ptr until it rests on the zero terminator, and the distance
        // walked becomes the length.
        sbyte* _P = _Ptr;
        // The first character is tested before the do-while because the loop body advances _P
        // before its own test. Without this guard, a terminator at index 0 would be stepped over.
        if (((int)(*_Ptr)) != 0)
        {
            do
            {
                _P++;
            } while (((int)(*_P)) != 0);
        }

        // For a three-character string, _P stops three bytes past _Ptr, so _Count is 3 and the
        // overload taking an explicit count receives 3.
        int _Count = ((int)((long)(_P - _Ptr)));
        return StringAssign(a, _Ptr, ((uint)(_Count)));
    }

    /// <summary>
    /// Returns the same address viewed as a std.cjj pointer, with no offset applied.
    /// </summary>
    internal static unsafe std.cjj* jhz(std.cji* a)
    {
        return (std.cjj*)(a);
    }

    internal static unsafe void jia(std.cji* a, byte* _First, byte* _Last)
    {
        return;
    }

    internal static unsafe std.cjj* jic(std.cjk* a)
    {
        return (std.cjj*)(a);
    }

    internal static unsafe byte* jid(byte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes the three 32-bit slots at offsets 0, 4 and 8 and returns the same object.
    /// </summary>
    internal static unsafe std.cjk* jie(std.cjk* a, std._One_then_variadic_args_t __unnamed000, std.cjj* _Val1)
    {
        *((int*)a) = default(int);
        *((int*)a + 1) = default(int);
        *((int*)a + 2) = default(int);
        return a;
    }

    internal static unsafe void jig(byte* _First, byte* _Last, std.cjj* _Al)
    {
        return;
    }

    /// <summary>
    /// A zero first slot means nothing was allocated, so DeallocateBlock is skipped.
    /// </summary>
    internal static unsafe void jih(std.cjl* a)
    {
        uint _P = *((uint*)a);
        if (_P != 0)
        {
            DeallocateBlock(_P);
        }
    }

    /// <summary>
    /// Zeroes the three 32-bit slots at offsets 0, 4 and 8, giving an all-null triple.
    /// </summary>
    internal static unsafe std.cjn* jii(std.cjn* a)
    {
        *((int*)a) = default(int);
        *((int*)a + 1) = default(int);
        *((int*)a + 2) = default(int);
        return (a);
    }

    /// <summary>
    /// Values above 2147483647 call _Xlength before anything is allocated.
    /// </summary>
    internal static unsafe void jij(std.cji* a, uint _Newcapacity)
    {
        if (_Newcapacity > ((uint)2147483647))
        {
            _Xlength();
        }

        // jim allocates exactly _Newcapacity bytes, with no growth factor applied here.
        jim(a, _Newcapacity);
    }

    internal static unsafe byte* jik(std.cji* a, byte* _Dest, uint _Count, std._Value_init_tag __unnamed002)
    {
        return jir(_Dest, _Count, (std.cjj*)(a));
    }

    /// <summary>
    /// Allocates a block of _Newcapacity bytes. It points the first and last slots at the block
    /// start and the end slot at start plus _Newcapacity, leaving an empty vector with room for
    /// that many bytes. For capacity 10 at address P, the slots become P, P and P+10.
    /// </summary>
    internal static unsafe void jim(std.cji* a, uint _Newcapacity)
    {
        void* _Ptr;
        // Requests of 4096 bytes or more go through _Allocate_manually_vector_aligned, and 1 to
        // 4095 use @new. A request of 0 allocates nothing, so all three slots end up null.
        if (_Newcapacity >= 4096)
        {
            _Ptr = _Allocate_manually_vector_aligned(_Newcapacity);
        }
        else
        {
            if (_Newcapacity > 0)
            {
                _Ptr = @new(_Newcapacity);
            }
            else
            {
                _Ptr = default(void*);
            }
        }

        *((int*)a) = (int)_Ptr;
        *((int*)((byte*)a + 4)) = (int)_Ptr;
        *((int*)((byte*)a + 8)) = (int)((byte*)_Ptr + _Newcapacity);
    }

    /// <summary>
    /// This is the same bound that jij and jmw check and that ByteVectorCalculateGrowth uses as its
    /// cap.
    /// </summary>
    internal static unsafe uint ByteVectorMaxSize(std.cji* a)
    {
        return ((uint)2147483647);
    }

    internal static unsafe std.cjj* lpy(std.cji* a)
    {
        return (std.cjj*)(a);
    }

    /// <summary>
    /// Reports the largest uint value as the limit, whatever the argument.
    /// </summary>
    internal static unsafe uint jio(std.cjj* __unnamed000)
    {
        return ((uint)4294967295);
    }

    internal static unsafe byte* AllocateBytes(std.cjj* a, uint _Count)
    {
        if (_Count >= 4096)
        {
            return (byte*)_Allocate_manually_vector_aligned(_Count);
        }

        void* _Ptr;
        if (_Count > 0)
        {
            _Ptr = @new(_Count);
        }
        else
        {
            _Ptr = default(void*);
        }

        return (byte*)_Ptr;
    }

    internal static unsafe std.cjj* lpz(std.cjk* a)
    {
        return (std.cjj*)(a);
    }

    internal static unsafe std.cjj* jiq(std.cjj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns _First + _Count after ZeroBytes has run on that range.
    /// </summary>
    internal static unsafe byte* jir(byte* _First, uint _Count, std.cjj* _Al)
    {
        byte* _Last = (_First + _Count);

        ZeroBytes(_First, _Last);
        return _Last;
    }

    /// <summary>
    /// Copies the pointer in slot 4 into slot 0 and returns it, so both slots then hold the same
    /// address.
    /// </summary>
    internal static unsafe byte* jis(std.cjp* a)
    {
        byte* _Next = (byte*)*((int*)((byte*)a + 4));

        *((int*)a) = (int)_Next;
        return _Next;
    }

    internal static unsafe void jit(std.cjp* a)
    {
        return;
    }

    /// <summary>
    /// Stores _Dest in slots 0 and 4 and the allocator pointer in slot 8. jis can later reset slot
    /// 0 from slot 4.
    /// </summary>
    internal static unsafe std.cjp* jiu(std.cjp* a, byte* _Dest, std.cjj* _Al_)
    {
        *((int*)a) = (int)((byte*)_Dest);
        *((int*)((byte*)a + 4)) = (int)_Dest;
        *((int*)((byte*)a + 8)) = (int)_Al_;
        return a;
    }

    internal static unsafe byte* jiv(byte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Dereferences the pointer-to-pointer and returns the stored address as a byte pointer.
    /// </summary>
    internal static unsafe byte* jix(byte** _Val)
    {
        return (byte*)(*((int*)_Val));
    }

    internal static unsafe void* jjb(byte* _It)
    {
        return _It;
    }

    /// <summary>
    /// This is the placement form: no memory is allocated, and _Where is returned as the object
    /// address.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ao.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* __unnamed000, void* __unnamed001, ao.__clr_placement_new_t __unnamed002)
    {

    }

    /// <summary>
    /// Writes _C into _N consecutive 16-bit slots starting at _S and returns _S, not the end. With
    /// _N equal to 0 the guard skips the do-while, so nothing is written.
    /// </summary>
    internal static unsafe char* wmemset(char* _S, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _C, uint _N)
    {
        char* _Next = _S;
        if (_N > 0)
        {
            do
            {
                *((short*)_Next) = ((short)_C);
                _Next = _Next + 1;
                _N--;
            } while (_N > 0);
        }

        return _S;
    }

    /// <summary>
    /// Registers StaticCleanup7 with _atexit_m.
    /// </summary>
    internal static unsafe void RegisterStaticCleanup7()
    {
        _atexit_m((delegate*<void>)(&StaticCleanup7));
    }

    internal static unsafe void InitializeModuleState7()
    {
        InitializeNativeRuntime();
    }

    /// <summary>
    /// The layout is an 8-byte double at offset 0 and a 32-bit status at offset 8, and this
    /// constructor zeroes both.
    /// </summary>
    internal static unsafe ATL.COleDateTime* OleDateTimeConstruct(ATL.COleDateTime* a)
    {
        *((double*)a) = default(double);
        *((int*)a + 2) = default(int);
        return a;
    }

    /// <summary>
    /// Stores dtSrc unchanged and sets the status slot to 0, the value OleDateTimeGetStatus then
    /// reads back.
    /// </summary>
    internal static unsafe ATL.COleDateTime* OleDateTimeConstruct(ATL.COleDateTime* a, double dtSrc)
    {
        *((double*)a) = dtSrc;
        *((int*)a + 2) = default(int);
        return a;
    }

    internal static unsafe ATL.COleDateTime.DateTimeStatus OleDateTimeGetStatus(ATL.COleDateTime* a)
    {
        // Int index 2 is byte offset 8, the status slot written by both constructors and by
        // ToOleDateTime.
        return (ATL.COleDateTime.DateTimeStatus)(*((int*)a + 2));
    }

    internal static unsafe std._Nontrivial_dummy_type* jks(std._Nontrivial_dummy_type* a)
    {
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ToNativeBool(bool? b)
    {
        // A null argument becomes false, and the return attribute marshals the result as a single
        // byte.
        return b.GetValueOrDefault();
    }

    /// <summary>
    /// Copies the byte string's full length, embedded zero bytes included, unlike ToManagedString, which stops
    /// at the first zero. The length is read from offset 16 and the capacity from offset 20. A
    /// capacity of 16 or more means the characters live in a separate block whose pointer is at
    /// offset 0; otherwise they are stored inline at the start of the object.
    /// </summary>
    internal static unsafe byte[] ToManagedBytes(std.@string* s)
    {
        int _Length = *((int*)((byte*)s + 16));
        byte[] _Bytes = new byte[_Length];
        for (int i = 0; i < _Length; i = i + 1)
        {
            // The index is checked against the stored length on every pass. When it is out of
            // range, _Xran is called and the copy stops, leaving the rest of the array zero.
            if ((((uint)(*((int*)((byte*)s + 16)))) <= ((uint)i)))
            {
                _Xran();
                break;
            }

            // The inline-or-block choice is made again for each byte rather than once before the
            // loop, using the capacity at offset 20.
            byte* _Ptr = (byte*)s;
            if ((16 <= (((uint)(*((int*)((byte*)s + 20)))))))
            {
                _Ptr = (byte*)*((int*)s);
            }

            _Bytes[i] = ((byte)(*(_Ptr + i)));
        }

        return _Bytes;
    }

    internal static unsafe byte[] DecodeBase64(std.@string* s)
    {
        // The string is first converted with ToManagedString, so bytes after an embedded zero
        // never reach the decoder. Convert.FromBase64String throws FormatException when the
        // remaining text is not valid Base64.
        return System.Convert.FromBase64String(ToManagedString(s));
    }

    internal unsafe static byte[] ToManagedBytes(byte* a, int length)
    {
        // A length of 0 yields an empty array. A negative length makes the array creation throw
        // OverflowException before any byte is read.
        byte[] b = new byte[length];
        for (int i = 0; i < length; i = i + 1)
        {
            b[i] = (*(a + i));
        }

        return b;
    }

    internal static unsafe string ToManagedString(sbyte* strAnsi)
    {
        // PtrToStringAnsi reads up to the first zero byte and decodes with the system ANSI code
        // page. A null pointer gives null.
        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)strAnsi);
    }

    internal static unsafe string ToManagedString(ATL.CStringT* s)
    {
        // The character buffer comes from CSimpleStringGetString and goes through the same ANSI
        // conversion as the sbyte* overload.
        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)CSimpleStringGetString((ATL.CSimpleStringT*)s));
    }

    /// <summary>
    /// Uses the same inline-or-pointer choice as ToManagedBytes. PtrToStringAnsi converts up to the first zero
    /// byte using the system ANSI code page, so any text after an embedded zero is dropped.
    /// </summary>
    internal static unsafe string ToManagedString(std.@string* s)
    {
        sbyte* _Ptr = (sbyte*)s;
        if ((16 <= (((uint)(*((int*)((byte*)s + 20)))))))
        {
            _Ptr = (sbyte*)*((int*)s);
        }

        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)_Ptr);
    }

    internal static string ToManagedString(sbyte ch)
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder(default(string));
        // Appending the int value writes the character's number, not the character itself: 65
        // gives "65", and -1 gives "-1" because sbyte is signed.
        builder.Append(((int)ch));
        return builder.ToString();
    }

    /// <summary>
    /// ToOADate turns dt into an OLE Automation date double, and the status slot is then set to 0,
    /// as in the OleDateTimeConstruct overloads.
    /// </summary>
    internal static unsafe ATL.COleDateTime* ToOleDateTime(ATL.COleDateTime* a, System.DateTime dt)
    {
        *((double*)a) = dt.ToOADate();
        *((int*)a + 2) = default(int);
        return a;
    }

    /// <summary>
    /// Maps one Base64 alphabet byte to its 6-bit value. 'A' to 'Z' give 0 to 25, 'a' to 'z' give
    /// 26 to 51, and '0' to '9' give 52 to 61. '+' gives 62, '/' gives 63, and anything else,
    /// padding '=' included, gives -1.
    /// </summary>
    internal static int get_base64_index(byte c)
    {
        // The byte cast makes the subtraction wrap, so one unsigned test covers both ends of a
        // range. For c equal to 48, (byte)(48 - 65) is 239, which is above 25, so it falls through
        // to the later tests.
        if ((((byte)(c - 65)) <= 25))
        {
            return c - 65;
        }

        if ((((byte)(c - 97)) <= 25))
        {
            // Subtracting 71 places lowercase after uppercase: 97 gives 26 and 122 gives 51.
            return c - 71;
        }

        if ((((byte)(c - 48)) <= 9))
        {
            // Adding 4 maps 48 to 52 and 57 to 61, the last values before '+' and '/'.
            return c + 4;
        }

        if ((c == 43))
        {
            return 62;
        }

        if ((c == 47))
        {
            return 63;
        }

        return -1;
    }

    internal static decimal DoubleToDecimal(double value)
    {
        decimal decimalValue = default(decimal);
        // Convert.ToDecimal throws OverflowException for NaN, infinities and values outside the
        // decimal range.
        decimalValue = System.Convert.ToDecimal(value);
        return decimalValue;
    }

    internal static double DecimalToDouble(decimal value)
    {
        // Decimal values with more significant digits than a double can hold are rounded in the
        // conversion.
        return System.Convert.ToDouble(value);
    }

    /// <summary>
    /// The optional's layout is an int value at offset 0 and a one-byte has-value flag at offset 4,
    /// where 1 means present.
    /// </summary>
    internal static unsafe std.cld* ToNativeOptional(std.cld* a, int? value)
    {
        // Without a value, only the flag byte is cleared and the int slot keeps whatever it held
        // before.
        if (value.HasValue)
        {
            *((int*)a) = value.Value;
            *((byte*)a + 4) = 1;
            return a;
        }

        *((byte*)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Like the empty branch of ToNativeOptional, only the flag byte at offset 4 is cleared.
    /// </summary>
    internal static unsafe std.cld* OptionalIntConstructNullopt(std.cld* a, std.nullopt_t __unnamed000)
    {
        *((byte*)a + 4) = 0;
        return (a);
    }

    /// <summary>
    /// Clears the flag byte at offset 4, the same layout as the std.cld optionals.
    /// </summary>
    internal static unsafe std.cle* jma(std.cle* a)
    {
        *((byte*)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// This optional type keeps its flag at offset 12, and only that byte is cleared.
    /// </summary>
    internal static unsafe std.bsx* jmb(std.bsx* a, std.nullopt_t __unnamed000)
    {
        *((byte*)a + 12) = 0;
        return a;
    }

    internal static unsafe std.bsx* jmc(std.bsx* a)
    {
        *((byte*)a + 12) = 0;
        return a;
    }

    internal static unsafe std.clf* jmd(std.clf* a)
    {
        *((byte*)a + 12) = 0;
        return a;
    }

    /// <summary>
    /// Elements are 24 bytes apart. A position at or past the count (last minus first, divided by
    /// 24) calls _Xrange. With 3 elements, position 3 fails and position 2 returns the start plus 48
    /// bytes.
    /// </summary>
    internal static unsafe std.@string* jme(std.agn* a, uint _Pos)
    {
        std.@string* _Start = (std.@string*)*((int*)a);
        if ((((uint)((((int)((long)((byte*)((std.@string*)*((int*)((byte*)a + 4))) - (byte*)_Start))) / 24)) <= _Pos)))
        {
            _Xrange();
        }

        return (std.@string*)((byte*)_Start + (_Pos * 24));
    }

    /// <summary>
    /// Counts the 24-byte elements: end slot minus start slot, divided by 24, so 72 bytes give 3.
    /// </summary>
    internal static unsafe uint jmf(std.agn* a)
    {
        return ((uint)((((int)((long)((byte*)((std.@string*)*((int*)((byte*)a + 4))) - (byte*)((std.@string*)*((int*)a))))) / 24)));
    }

    /// <summary>
    /// Copies each of _Right's three slots to the same offset in a and zeroes it in _Right, so a
    /// takes over the storage without copying elements. Each slot is read before it is cleared, so
    /// the values carried over are the originals.
    /// </summary>
    internal static unsafe std.agn* flm(std.agn* a, std.agn* _Right)
    {
        std.@string* _Right_myfirst = (std.@string*)*((int*)((byte*)_Right + 8));
        *((int*)((byte*)_Right + 8)) = default(int);
        std.@string* _Right_mylast = (std.@string*)*((int*)((byte*)_Right + 4));
        *((int*)((byte*)_Right + 4)) = default(int);
        std.@string* _Right_myend = (std.@string*)*((int*)_Right);
        *((int*)_Right) = default(int);
        *((int*)a) = (int)_Right_myend;
        *((int*)((byte*)a + 4)) = (int)_Right_mylast;
        *((int*)((byte*)a + 8)) = (int)_Right_myfirst;
        return a;
    }

    /// <summary>
    /// Follows the pointer in slot 0 and returns the address 8 bytes past it, since an int pointer
    /// plus 2 advances 8 bytes.
    /// </summary>
    internal static unsafe int* jmh(std.clg* a)
    {
        return (int*)*((int*)a) + 2;
    }

    /// <summary>
    /// Copies the single pointer slot of a into b and returns b.
    /// </summary>
    internal static unsafe std.clg* hhr(std.bqz* a, std.clg* b)
    {
        *((int*)b) = *((int*)a);
        return b;
    }

    /// <summary>
    /// Takes the node pointer in slot 0 and returns the std.@string that starts 8 bytes into that
    /// node.
    /// </summary>
    internal static unsafe std.@string* jmj(std.clh* a)
    {
        return (std.@string*)((byte*)((void*)*((int*)a)) + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jmk(std.cli* a, std.cli* _Right)
    {
        // Two positions differ exactly when their stored node pointers differ; jnn is the matching
        // equality test.
        return (std.clj*)*((int*)a) != (std.clj*)*((int*)_Right);
    }

    internal static unsafe std.clh* jml(std.clc* a, std.clh* b)
    {
        *((int*)b) = *((int*)a);
        return b;
    }

    internal static unsafe void EntryListDestroy(std.clc* a)
    {
        EntryListTidy(a);
    }

    /// <summary>
    /// No range check here, unlike jme and ByteVectorAt.
    /// </summary>
    internal static unsafe int* IntVectorAt(std.clb* a, uint _Pos)
    {
        return (int*)((byte*)(*((int*)a)) + (_Pos * 4));
    }

    /// <summary>
    /// Takes the byte distance from first to last and shifts it right by 2 to count 4-byte ints, so
    /// 12 bytes give 3.
    /// </summary>
    internal static unsafe uint IntVectorSize(std.clb* a)
    {
        return ((uint)((((int)((long)((byte*)((int*)*((int*)((byte*)a + 4))) - (byte*)((int*)*((int*)a))))) >> 2)));
    }

    internal static unsafe void IntVectorDestroy(std.clb* a)
    {
        IntVectorTidy(a);
    }

    /// <summary>
    /// Positions at or past the size (last minus first) call _Xrange. With 5 bytes, position 4
    /// returns start plus 4 and position 5 fails.
    /// </summary>
    internal static unsafe byte* ByteVectorAt(std.cji* a, uint _Pos)
    {
        byte* _Start = (byte*)*((int*)a);
        if ((((uint)((int)((long)(*((byte**)((byte*)a + 4)) - _Start)))) <= _Pos))
        {
            _Xrange();
        }

        return _Start + _Pos;
    }

    /// <summary>
    /// The size is the byte distance between slots 0 and 4. A vector whose slots are both null
    /// reports 0.
    /// </summary>
    internal static unsafe uint ByteVectorSize(std.cji* a)
    {
        return ((uint)((int)((long)((byte*)*((int*)((byte*)a + 4)) - (byte*)*((int*)a)))));
    }

    /// <summary>
    /// Returns the last slot, which the size calculations treat as one past the final byte.
    /// </summary>
    internal static unsafe byte* jmt(std.cji* a)
    {
        return (byte*)(*((int*)((byte*)a + 4)));
    }

    /// <summary>
    /// Returns the first slot, the start of the byte block.
    /// </summary>
    internal static unsafe byte* jmu(std.cji* a)
    {
        return (byte*)(*((int*)a));
    }

    internal static unsafe std.ckv* jmv(std.cji* a, std.ckv* b)
    {
        *((int*)b) = *((int*)a);
        return b;
    }

    internal static unsafe byte* lpx(std.cji* a)
    {
        return (byte*)(*((int*)a));
    }

    /// <summary>
    /// Grows only when _Newcapacity exceeds the current capacity, measured as end slot minus first
    /// slot. An equal or smaller request leaves the vector unchanged. Requests above 2147483647
    /// call _Xlength before ByteVectorReallocate.
    /// </summary>
    internal static unsafe void jmw(std.cji* a, uint _Newcapacity)
    {
        if ((_Newcapacity > ((uint)((int)((long)((byte*)*((int*)((byte*)a + 8)) - (byte*)*((int*)a)))))))
        {
            if (_Newcapacity > ((uint)2147483647))
            {
                _Xlength();
            }

            ByteVectorReallocate(a, _Newcapacity);
        }
    }

    /// <summary>
    /// Forwards to ByteVectorEmplaceBack with the same byte pointer.
    /// </summary>
    internal static unsafe void ByteVectorPushBack(std.cji* a, byte* _Val)
    {
        ByteVectorEmplaceBack(a, _Val);
    }

    /// <summary>
    /// ByteVectorTidy runs on a's current contents before they are replaced by _Right's. The a != _Right test
    /// keeps a self-assignment from running ByteVectorTidy on the contents it would then keep.
    /// </summary>
    internal static unsafe std.cji* jna(std.cji* a, std.cji* _Right)
    {
        if (a != _Right)
        {
            ByteVectorTidy(a);
            *((int*)a) = *((int*)_Right);
            *((int*)a + 1) = *((int*)_Right + 1);
            *((int*)a + 2) = *((int*)_Right + 2);
            *((int*)_Right) = default(int);
            *((int*)_Right + 1) = default(int);
            *((int*)_Right + 2) = default(int);
        }

        return a;
    }

    /// <summary>
    /// Takes over _Right's three slots at the same offsets and zeroes them in _Right, leaving it
    /// empty. No bytes are copied.
    /// </summary>
    internal static unsafe std.cji* ByteVectorConstruct(std.cji* a, std.cji* _Right)
    {
        byte* _Right_mylast = (byte*)*((int*)((byte*)_Right + 8));
        *((int*)((byte*)_Right + 8)) = default(int);
        byte* _Right_myend = (byte*)*((int*)((byte*)_Right + 4));
        *((int*)((byte*)_Right + 4)) = default(int);
        byte* _Right_myfirst = (byte*)*((int*)_Right);
        *((int*)_Right) = default(int);
        *((int*)a) = (int)_Right_myfirst;
        *((int*)((byte*)a + 4)) = (int)_Right_myend;
        *((int*)((byte*)a + 8)) = (int)_Right_mylast;
        return a;
    }

    /// <summary>
    /// All three slots null gives an empty vector with no block, which ByteVectorSize and jnw both
    /// report as 0.
    /// </summary>
    internal static unsafe std.cji* ByteVectorConstruct(std.cji* a)
    {
        *((int*)a) = default(int);
        *((int*)((byte*)a + 4)) = default(int);
        *((int*)((byte*)a + 8)) = default(int);
        return a;
    }

    /// <summary>
    /// Resizes a wide string. A new size not above the current one truncates through WideStringSetSize; a larger
    /// one appends the difference, filled with _Ch, through WideStringAppend. Old size 5 and new size 8 append 3
    /// copies of _Ch.
    /// </summary>
    internal static unsafe void WideStringResize(std.wstring* a, uint _Newsize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        uint _Oldsize = *((uint*)((byte*)a + 16));
        if ((_Newsize <= _Oldsize))
        {
            WideStringSetSize(a, _Newsize);
        }
        else
        {
            WideStringAppend(a, (_Newsize - _Oldsize), _Ch);
        }
    }

    internal static unsafe uint WideStringSize(std.wstring* a)
    {
        return *((uint*)((byte*)a + 16));
    }

    /// <summary>
    /// Wide strings switch to a separate block at capacity 8, half the byte-string threshold,
    /// because 8 two-byte chars fill the same 16 bytes that a byte string uses inline.
    /// </summary>
    internal static unsafe char* WideStringChars(std.wstring* a)
    {
        char* _Ptr = ((char*)a);
        if ((8 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (char*)*((int*)a);
        }

        return _Ptr;
    }

    /// <summary>
    /// Byte-string counterpart of WideStringResize: truncates through StringSetSize, or appends _Newsize minus the old
    /// size copies of _Ch through StringAppend.
    /// </summary>
    internal static unsafe void StringResize(std.@string* a, uint _Newsize, sbyte _Ch)
    {
        uint _Oldsize = *((uint*)((byte*)a + 16));
        if ((_Newsize <= _Oldsize))
        {
            StringSetSize(a, _Newsize);
        }
        else
        {
            StringAppend(a, (_Newsize - _Oldsize), _Ch);
        }
    }

    /// <summary>
    /// The offset must be below the size stored at offset 16; otherwise _Xran is called before the
    /// pointer is formed.
    /// </summary>
    internal static unsafe sbyte* StringAt(std.@string* a, uint _Off)
    {
        if ((((uint)(*((uint*)((byte*)a + 16)))) <= _Off))
        {
            _Xran();
        }

        byte* _Ptr = ((byte*)a);
        if ((16 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (byte*)*((int*)a);
        }

        return (sbyte*)(_Ptr + _Off);
    }

    /// <summary>
    /// Uses the same bounds check and inline-or-block choice as StringAt, so the result points into
    /// the string's own buffer.
    /// </summary>
    internal static unsafe sbyte* StringAtConst(std.@string* a, uint _Off)
    {
        if ((((uint)(*((uint*)((byte*)a + 16)))) <= _Off))
        {
            _Xran();
        }

        byte* _Ptr = ((byte*)a);
        if ((16 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (byte*)*((int*)a);
        }

        return (sbyte*)(_Ptr + _Off);
    }

    /// <summary>
    /// Stores the node pointer in slot 0 and returns the iterator.
    /// </summary>
    internal static unsafe std.clg* jng(std.clg* a, std.bro* _Pnode, std.brp* __unnamed001)
    {
        *((int*)a) = (int)((std.bro*)_Pnode);
        return a;
    }

    internal static unsafe std.clh* jnh(std.clh* a, std.clj* _Pnode, std.clk* __unnamed001)
    {
        *((int*)a) = (int)((std.clj*)_Pnode);
        return a;
    }

    internal static unsafe std.ckv* jni(std.ckv* a, byte* _Parg, std._Container_base0* __unnamed001)
    {
        *((int*)a) = (int)((byte*)_Parg);
        return a;
    }

    internal static unsafe std.cll* jnj(std.cll* a)
    {
        *((byte*)a + 4) = 0;
        return a;
    }

    internal static unsafe void jnk(std.cln* a)
    {
        *((byte*)a + 12) = 0;
    }

    internal static unsafe std.cln* jnl(std.cln* a)
    {
        *((byte*)a + 12) = 0;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jnn(std.cli* a, std.cli* _Right)
    {
        return (std.clj*)*((int*)a) == (std.clj*)*((int*)_Right);
    }

    internal static unsafe std.@string* jnp(std.cli* a)
    {
        return (std.@string*)((byte*)((void*)*((int*)a)) + 8);
    }

    internal static unsafe std.cli* jnq(std.cli* a, std.clj* _Pnode, std.clk* _Plist)
    {
        *((int*)a) = (int)((std.clj*)_Pnode);
        return a;
    }

    internal static unsafe std.clp* jnt(std.clp* a, byte* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)a) = (int)((std.cji*)_Parg);
        return a;
    }

    internal static unsafe void jnu(std.cji* a, byte* __unnamed000, byte* __unnamed001)
    {
        return;
    }

    /// <summary>
    /// Capacity in bytes, computed as end slot minus first slot. jmw compares requests against this
    /// same difference.
    /// </summary>
    internal static unsafe uint jnw(std.cji* a)
    {
        return ((uint)((int)((long)((byte*)*((int*)((byte*)a + 8)) - (byte*)*((int*)a)))));
    }

    /// <summary>
    /// Performs the same move as jna but without the a != _Right test: ByteVectorTidy runs on a,
    /// then _Right's three slots are copied into a and zeroed.
    /// </summary>
    internal static unsafe void jny(std.cji* a, std.cji* _Right, std._Equal_allocators __unnamed001)
    {
        ByteVectorTidy(a);
        *((int*)a) = *((int*)_Right);
        *((int*)a + 1) = *((int*)_Right + 1);
        *((int*)a + 2) = *((int*)_Right + 2);
        *((int*)_Right) = default(int);
        *((int*)_Right + 1) = default(int);
        *((int*)_Right + 2) = default(int);
    }

    /// <summary>
    /// Writes the new size at offset 16 and a 16-bit zero at that index, so the characters stay
    /// zero-terminated. Shrinking from 5 to 3 puts the terminator at index 3.
    /// </summary>
    internal static unsafe void WideStringSetSize(std.wstring* a, uint _Newsize)
    {
        char* _Ptr = ((char*)a);
        if ((8 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (char*)*((int*)a);
        }

        *((uint*)((byte*)a + 16)) = _Newsize;
        *((short*)(_Ptr + _Newsize)) = 0;
    }

    /// <summary>
    /// Applies the same capacity-8 inline-or-block choice as WideStringChars.
    /// </summary>
    internal static unsafe char* lnm(std.ls* a)
    {
        char* _Ptr = ((char*)a);
        if ((8 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (char*)*((int*)a);
        }

        return _Ptr;
    }

    /// <summary>
    /// The byte-string form of WideStringSetSize, with threshold 16 and a single zero byte as
    /// terminator.
    /// </summary>
    internal static unsafe void StringSetSize(std.@string* a, uint _Newsize)
    {
        sbyte* _Ptr = ((sbyte*)a);
        if ((16 <= (((uint)(*((uint*)((byte*)a + 20)))))))
        {
            _Ptr = (sbyte*)*((int*)a);
        }

        *((uint*)((byte*)a + 16)) = _Newsize;
        *((sbyte*)(_Ptr + _Newsize)) = 0;
    }

    /// <summary>
    /// Performs only the bounds check of StringAt: an offset at or past the size calls _Xran, and
    /// no pointer is formed.
    /// </summary>
    internal static unsafe void jof(std.lt* a, uint _Off)
    {
        if ((((uint)(*((uint*)((byte*)a + 16)))) <= _Off))
        {
            _Xran();
        }
    }

    internal static unsafe std.clq* jog(std.clc* a)
    {
        return (std.clq*)(a);
    }

    internal static unsafe std.clr* joh(std.clb* a)
    {
        return (std.clr*)(a);
    }

    internal static unsafe void joi(std.clb* a, int* _First, int* _Last)
    {
        return;
    }

    /// <summary>
    /// Copies three slots from _Right into a and clears them in _Right. Unlike jna, nothing runs on
    /// a's previous contents first.
    /// </summary>
    internal static unsafe void jok(std.cjn* a, std.cjn* _Right)
    {
        *((int*)a) = *((int*)_Right);
        *((int*)a + 1) = *((int*)_Right + 1);
        *((int*)a + 2) = *((int*)_Right + 2);
        *((int*)_Right) = default(int);
        *((int*)_Right + 1) = default(int);
        *((int*)_Right + 2) = default(int);
    }

    internal static unsafe void jom(std.cji* a, byte* _First, byte* _Last, byte* _Dest)
    {
        jps(_First, _Last, _Dest, (std.cjj*)(a));
    }

    /// <summary>
    /// Fills _Count chars with _Ch and returns the start. A count of 0 writes nothing.
    /// </summary>
    internal static unsafe char* fei(char* _First, uint _Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        char* _Next = _First;
        uint _Remaining = _Count;
        if (_Remaining > 0)
        {
            do
            {
                *_Next = _Ch;
                _Next = _Next + 1;
                _Remaining--;
            } while (_Remaining > 0);
        }

        return _First;
    }

    internal static unsafe std.clq* jon(std.cls* a)
    {
        return (std.clq*)(a);
    }

    internal static unsafe std.clr* joo(std.clt* a)
    {
        return (std.clr*)(a);
    }

    internal static unsafe void jop(std.cji* a, byte* _First, byte* _Last, byte* _Dest, std.et __unnamed003)
    {
        jps(_First, _Last, _Dest, (std.cjj*)(a));
    }

    internal static unsafe byte* jor(byte** _It)
    {
        return (byte*)(*((int*)_It));
    }

    /// <summary>
    /// Returns the byte distance between two iterator positions, which is negative if _Last lies
    /// before _First.
    /// </summary>
    internal static unsafe int jos(byte** _First, byte** _Last)
    {
        return ((int)((long)(*((byte**)_Last) - *((byte**)_First))));
    }

    internal static unsafe byte* jot(std.ckv* _It, int _Off)
    {
        return (byte*)(*((int*)_It));
    }

    /// <summary>
    /// Copies the int and sets the flag byte to 1, the same layout ToNativeOptional uses.
    /// </summary>
    internal static unsafe std.cld* OptionalIntConstruct(std.cld* a, int* _Right)
    {
        *((int*)a) = ((int)(*((int*)_Right)));
        *((byte*)a + 4) = 1;
        return a;
    }

    internal static unsafe std.ago* jox(std.ago* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges pointers: stores the new pointer and returns the one it replaced.
    /// </summary>
    internal static unsafe std.@string* joy(std.@string** _Val, void** _New_val)
    {
        std.@string* _Old_val = (std.@string*)*((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return _Old_val;
    }

    /// <summary>
    /// Copies the three pointers read through _First, _Last and _End into slots 0, 4 and 8.
    /// </summary>
    internal static unsafe std.avu* joz(std.avu* a, std._One_then_variadic_args_t __unnamed000, std.ago* _Val1, std.@string** _First, std.@string** _Last, std.@string** _End)
    {
        *((int*)a) = *((int*)_First);
        *((int*)((byte*)a + 4)) = *((int*)_Last);
        *((int*)((byte*)a + 8)) = *((int*)_End);
        return a;
    }

    internal static unsafe std.cjn* jpb(std.cjn* _Val)
    {
        return _Val;
    }

    internal static unsafe byte* jpc(byte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte* jpd(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one byte from _Val to _Ptr.
    /// </summary>
    internal static unsafe void jpe(std.cjj* __unnamed000, byte* _Ptr, byte* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe std.cji* jpg(std.cji* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cjj* jph(std.cjj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as joy, for a byte pointer.
    /// </summary>
    internal static unsafe byte* jpi(byte** _Val, void** _New_val)
    {
        byte* _Old_val = (byte*)*((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return _Old_val;
    }

    /// <summary>
    /// Fills slots 0, 4 and 8 from the three pointers read through _First, _Last and _End.
    /// </summary>
    internal static unsafe std.cjk* jpj(std.cjk* a, std._One_then_variadic_args_t __unnamed000, std.cjj* _Val1, byte** _First, byte** _Last, byte** _End)
    {
        *((int*)a) = *((int*)_First);
        *((int*)((byte*)a + 4)) = *((int*)_Last);
        *((int*)((byte*)a + 8)) = *((int*)_End);
        return a;
    }

    /// <summary>
    /// Zeroes the three slots, leaving an empty triple.
    /// </summary>
    internal static unsafe std.cjk* jpk(std.cjk* a, std._Zero_then_variadic_args_t __unnamed000)
    {
        *((int*)a) = default(int);
        *((int*)((byte*)a + 4)) = default(int);
        *((int*)((byte*)a + 8)) = default(int);
        return a;
    }

    /// <summary>
    /// Nodes of this list are released with a fixed size of 32 bytes.
    /// </summary>
    internal static unsafe void DeallocateEntryNode(std.clq* _Al, std.clj* _Ptr)
    {
        const uint _Bytes = 32;
        delete(_Ptr, _Bytes);
    }

    internal static unsafe void jpo(std.cjj* a, std.cjj* _Right)
    {
        return;
    }

    internal static unsafe void jpr(int* _First, int* _Last, std.clr* _Al)
    {
        return;
    }

    /// <summary>
    /// Copies _Last minus _First bytes with memmove, so overlapping ranges are handled, and returns
    /// the end of the destination range. Ten bytes copied to D return D + 10.
    /// </summary>
    internal static unsafe byte* jps(byte* _First, byte* _Last, byte* _Dest, std.cjj* _Al)
    {
        int _Count = ((int)((long)(((byte*)_Last) - _First)));

        memmove(_Dest, _First, ((uint)_Count));
        return ((byte*)_Dest + _Count);
    }

    internal static unsafe byte* jpt(byte** _It)
    {
        return (byte*)(*((int*)_It));
    }

    /// <summary>
    /// Stores the three string pointers directly into slots 0, 4 and 8.
    /// </summary>
    internal static unsafe std.bap* fzr(std.bap* a, std.@string* _First, std.@string* _Last, std.@string* _End)
    {
        *((int*)a) = (int)_First;
        *((int*)((byte*)a + 4)) = (int)_Last;
        *((int*)((byte*)a + 8)) = (int)_End;
        return a;
    }

    /// <summary>
    /// Forwards to ConstructEmptyStrings for _Count strings starting at _Dest, passing the vector
    /// pointer as the allocator.
    /// </summary>
    internal static unsafe std.@string* jpu(std.agn* a, std.@string* _Dest, uint _Count, std._Value_init_tag __unnamed002)
    {
        return ConstructEmptyStrings(_Dest, _Count, (std.ago*)(a));
    }

    /// <summary>
    /// Returns an unchecked element address, like IntVectorAt: the first slot plus 4 times _Pos.
    /// </summary>
    internal static unsafe int* lqa(std.clb* a, uint _Pos)
    {
        return (int*)((byte*)((int*)*((int*)((std.clb*)a))) + (_Pos * 4));
    }

    /// <summary>
    /// Takes over _Right's three slots at the same offsets and zeroes them in _Right; no ints are
    /// copied.
    /// </summary>
    internal static unsafe std.clb* IntVectorConstruct(std.clb* a, std.clb* _Right)
    {
        int* _Right_mylast = (int*)*((int*)((byte*)_Right + 8));

        *((int*)((byte*)_Right + 8)) = default(int);
        int* _Right_myend = (int*)*((int*)((byte*)_Right + 4));

        *((int*)((byte*)_Right + 4)) = default(int);
        int* _Right_myfirst = (int*)*((int*)_Right);

        *((int*)_Right) = default(int);
        *((int*)a) = (int)_Right_myfirst;
        *((int*)((byte*)a + 4)) = (int)_Right_myend;
        *((int*)((byte*)a + 8)) = (int)_Right_mylast;
        return a;
    }

    /// <summary>
    /// The slots are nulled first so IntVectorConstructN starts from an empty container.
    /// </summary>
    internal static unsafe std.clb* IntVectorConstruct(std.clb* a, uint _Count, int* _Val, std.clr* _Al)
    {
        *((int*)a) = default(int);
        *((int*)((byte*)a + 4)) = default(int);
        *((int*)((byte*)a + 8)) = default(int);
        IntVectorConstructN(a, _Count, _Val);
        return a;
    }

    internal static unsafe std.clr* jpx(std.clr* a)
    {
        return a;
    }

    internal static unsafe byte* jpy(std.ckv* a)
    {
        return (byte*)(*((int*)a));
    }

    internal static unsafe void jpz(std.clp* a, int _Off)
    {

    }

    /// <summary>
    /// Stores the three byte pointers directly into slots 0, 4 and 8.
    /// </summary>
    internal static unsafe std.cjn* jii(std.cjn* a, byte* _First, byte* _Last, byte* _End)
    {
        *((int*)a) = (int)((byte*)(_First));
        *((int*)((byte*)a + 4)) = (int)((byte*)(_Last));
        *((int*)((byte*)a + 8)) = (int)((byte*)(_End));
        return (a);
    }

    /// <summary>
    /// Grows capacity by half again and falls back to _Newsize when that is not enough, capping the
    /// result at 2147483647.
    /// </summary>
    internal static unsafe uint ByteVectorCalculateGrowth(std.cji* a, uint _Newsize)
    {
        uint _Oldcapacity = ((uint)((int)((long)((byte*)*((int*)((byte*)a + 8)) - (byte*)*((int*)a)))));
        if (_Oldcapacity > ((uint)2147483647))
        {
            return ((uint)2147483647);
        }

        // Capacity 10 gives 10 + 5 = 15. Because the check above keeps _Oldcapacity at most
        // 2147483647, the sum stays within uint, so the next test can see it exceed the cap.
        uint _Geometric = _Oldcapacity + (_Oldcapacity >> 1);
        if (_Geometric > ((uint)2147483647))
        {
            return ((uint)2147483647);
        }

        uint _Result;
        // From capacity 10, requesting 12 returns 15 and requesting 20 returns 20. From capacity 0
        // the geometric value is 0, so the request itself is returned.
        if (_Geometric >= _Newsize)
        {
            _Result = _Geometric;
        }
        else
        {
            _Result = _Newsize;
        }

        return _Result;
    }

    internal static unsafe byte* jqb(std.cji* a, byte* _First, byte* _Last, byte* _Dest)
    {
        return jps(_First, _Last, _Dest, (std.cjj*)(a));
    }

    internal static unsafe std.ly* jqd(std.ly* a)
    {
        return a;
    }

    internal static unsafe void jqe(byte** _First, byte** _Last)
    {
        return;
    }

    /// <summary>
    /// Performs the same memmove copy as jps without an allocator argument, returning _Dest plus
    /// the byte count.
    /// </summary>
    internal static unsafe byte* jqf(byte* _First, byte* _Last, byte* _Dest)
    {
        uint _Count = ((uint)((int)((long)(((byte*)_Last) - _First))));

        memmove(_Dest, _First, _Count);
        return ((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Sets the iterator's pointer slot to the address held in _UIt.
    /// </summary>
    internal static unsafe void jqg(std.ckv* _It, byte** _UIt)
    {
        *((int*)_It) = *((int*)_UIt);
    }

    internal static unsafe ATL.COleDateTime* jqh(ATL.COleDateTime* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* jqj(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the int and sets the flag byte at offset 4 to 1, as OptionalIntConstruct does.
    /// </summary>
    internal static unsafe std.cle* jqk(std.cle* a, std.in_place_t __param0, int* __param1)
    {
        *((int*)a) = ((int)(*((int*)__param1)));
        *((byte*)a + 4) = 1;
        return a;
    }

    internal static unsafe std.ago* jql(std.ago* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string** jqm(std.@string** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cjj* jqn(std.cjj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte** jqo(byte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void jqq(std.clj** _Obj)
    {
        return;
    }

    /// <summary>
    /// Also performs the memmove copy, returning the end of the destination range.
    /// </summary>
    internal static unsafe byte* jqr(byte* _First, byte* _Last, byte* _Dest)
    {
        uint _Count = ((uint)((int)((long)(((byte*)_Last) - _First))));

        memmove(_Dest, _First, _Count);
        return ((byte*)_Dest + _Count);
    }

    internal static unsafe std.clr* jqu(std.clr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as joy, for an int pointer.
    /// </summary>
    internal static unsafe int* jqv(int** _Val, void** _New_val)
    {
        int* _Old_val = (int*)*((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return _Old_val;
    }

    /// <summary>
    /// Copies the three int pointers read through _First, _Last and _End into slots 0, 4 and 8.
    /// </summary>
    internal static unsafe std.clt* jqw(std.clt* a, std._One_then_variadic_args_t __unnamed000, std.clr* _Val1, int** _First, int** _Last, int** _End)
    {
        *((int*)a) = *((int*)_First);
        *((int*)((byte*)a + 4)) = *((int*)_Last);
        *((int*)((byte*)a + 8)) = *((int*)_End);
        return a;
    }

    /// <summary>
    /// Zeroes the three slots, leaving an empty int vector triple.
    /// </summary>
    internal static unsafe std.clt* jqx(std.clt* a, std._One_then_variadic_args_t __unnamed000, std.clr* _Val1)
    {
        *((int*)a) = default(int);
        *((int*)((byte*)a + 4)) = default(int);
        *((int*)((byte*)a + 8)) = default(int);
        return a;
    }

    /// <summary>
    /// Converts an int count to a byte count. Counts above 1073741823 call _Throw_bad_array_new_length because multiplying
    /// them by 4 would overflow uint; 1073741823 * 4 = 4294967292 still fits. A count of 10 gives
    /// 40.
    /// </summary>
    internal static uint IntVectorBytes(uint _Count)
    {
        if (_Count > ((uint)1073741823))
        {
            _Throw_bad_array_new_length();
        }

        return _Count << 2;
    }

    /// <summary>
    /// Same zero test, here before DeallocateBlock.
    /// </summary>
    internal static unsafe void jra(std.clv* a)
    {
        uint _P = *((uint*)a);
        if (_P != 0)
        {
            DeallocateBlock(_P);
        }
    }

    /// <summary>
    /// Stores the three int pointers directly into slots 0, 4 and 8.
    /// </summary>
    internal static unsafe std.clw* jrb(std.clw* a, int* _First, int* _Last, int* _End)
    {
        *((int*)a) = (int)((int*)(_First));
        *((int*)((byte*)a + 4)) = (int)((int*)(_Last));
        *((int*)((byte*)a + 8)) = (int)((int*)(_End));
        return (a);
    }

    /// <summary>
    /// Zeroes the three slots.
    /// </summary>
    internal static unsafe std.clw* jrb(std.clw* a)
    {
        *((int*)a) = default(int);
        *((int*)((byte*)a + 4)) = default(int);
        *((int*)((byte*)a + 8)) = default(int);
        return (a);
    }

    /// <summary>
    /// Same limit as IntVectorBytes: more than 1073741823 ints calls _Xlength.
    /// </summary>
    internal static unsafe void IntVectorBuy(std.clb* a, uint _Newcapacity)
    {
        if (_Newcapacity > ((uint)1073741823))
        {
            _Xlength();
        }

        IntVectorBuyNonzero(a, _Newcapacity);
    }

    /// <summary>
    /// Forwards to FillIntsN with the vector pointer as the allocator, and returns FillIntsN's
    /// result.
    /// </summary>
    internal static unsafe int* IntVectorFillN(std.clb* a, int* _Dest, uint _Count, int* _Val)
    {
        return FillIntsN(_Dest, _Count, _Val, (std.clr*)(a));
    }

    /// <summary>
    /// Stores the pointer _It in slot 0.
    /// </summary>
    internal static unsafe void jre(std.clp* a, byte* _It)
    {
        *((int*)a) = (int)_It;
    }
}
