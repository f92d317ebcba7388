internal unsafe partial class Module1
{
    internal static std.ake* gwt(std.ake* _Val)
    {
        return _Val;
    }

    internal static void* gwu(int* _It)
    {
        return _It;
    }

    internal static std.awm** gwv(std.awm** _Arg)
    {
        return _Arg;
    }

    internal static void* gww(std.@string* _It)
    {
        return _It;
    }

    /// <summary>
    /// Passes the address of StaticCleanup8 to _atexit_m and does not run the cleanup itself;
    /// RegisterStaticCleanup9, 10 and 11 follow the same pattern with their own cleanup functions.
    /// </summary>
    internal static void RegisterStaticCleanup8()
    {
        _atexit_m(&StaticCleanup8);
    }

    /// <summary>
    /// All work is delegated to InitializeNativeRuntime; the numbered InitializeModuleState
    /// variants in this class have identical bodies.
    /// </summary>
    internal static void InitializeModuleState8()
    {
        InitializeNativeRuntime();
    }

    /// <summary>
    /// Placement form: it allocates nothing, ignores the size and hands back _Where, so a
    /// constructor can run on memory the caller already owns.
    /// </summary>
    internal static void* @new(uint __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Empty partner of the placement new above; since that form took no memory, there is nothing
    /// to release here.
    /// </summary>
    internal static void delete(void* @__unnamed000, void* @__unnamed001, z.__clr_placement_new_t __unnamed002)
    {
    }

    internal static void RegisterStaticCleanup9()
    {
        _atexit_m(&StaticCleanup9);
    }

    internal static void InitializeModuleState9()
    {
        InitializeNativeRuntime();
    }

    /// <summary>
    /// Parses the stored string into a SqlConnectionStringBuilder, lets
    /// SetExeConfigurationSqlConnectionStringBuilder edit it from ConnectionInfo, then writes the
    /// rebuilt string back. A null settings object does nothing. If parsing or editing throws, the
    /// exception is caught and ConnectionString keeps its old value, because the write-back is the
    /// last step.
    /// </summary>
    internal static void SetExeConfigurationConnectionString(System.Configuration.ConnectionStringSettings connectionStringSettings, CDbConnectionInfo* ConnectionInfo)
    {
        try
        {
            if (connectionStringSettings is not null)
            {
                var sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionStringSettings.ConnectionString);
                SetExeConfigurationSqlConnectionStringBuilder(sqlConnectionStringBuilder, ConnectionInfo);
                // The builder holds its own parsed copy, so edits reach the configuration only
                // through this assignment.
                connectionStringSettings.ConnectionString = sqlConnectionStringBuilder.ConnectionString;
            }
        }
        catch (System.Exception ex)
        {
            var strErrorMessage = ex.Message;
        }
    }

    /// <summary>
    /// Entity connection strings wrap a provider string, so two builders are stacked: the outer one
    /// splits off ProviderConnectionString, only that inner SQL part is edited, and the result is
    /// nested back. As in the SQL-only version, a null settings object is skipped and a thrown
    /// exception leaves the stored string unchanged.
    /// </summary>
    internal static void SetExeConfigurationEntityConnectionString(System.Configuration.ConnectionStringSettings connectionStringSettings, CDbConnectionInfo* ConnectionInfo)
    {
        try
        {
            if (connectionStringSettings is not null)
            {
                var entityConnectionStringBuilder = new System.Data.EntityClient.EntityConnectionStringBuilder(connectionStringSettings.ConnectionString);
                var sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(entityConnectionStringBuilder.ProviderConnectionString);
                SetExeConfigurationSqlConnectionStringBuilder(sqlConnectionStringBuilder, ConnectionInfo);
                // Must happen before entityConnectionStringBuilder.ConnectionString is read below;
                // otherwise the outer string would still embed the old provider part.
                entityConnectionStringBuilder.ProviderConnectionString = sqlConnectionStringBuilder.ConnectionString;
                connectionStringSettings.ConnectionString = entityConnectionStringBuilder.ConnectionString;
            }
        }
        catch (System.Exception ex)
        {
            var strErrorMessage = ex.Message;
        }
    }

    /// <summary>
    /// Adds the entry only when no setting named WandEfEntities exists, because the name indexer
    /// returns null for a missing name; an existing entry is left exactly as it is, even if its
    /// contents differ.
    /// </summary>
    internal static void CreateWandEfEntitiesConnectionString(System.Configuration.ConnectionStringSettingsCollection ConnectionStrings)
    {
        if (ConnectionStrings["WandEfEntities"] is null)
        {
            var entityConnString = new System.Data.EntityClient.EntityConnectionStringBuilder();
            // The three resources are the conceptual, storage and mapping parts of the Entity
            // Framework model, joined by the pipe character that the metadata keyword expects.
            entityConnString.Metadata = "res://*/WandEfModel.csdl|res://*/WandEfModel.ssdl|res://*/WandEfModel.msl";
            entityConnString.Provider = "System.Data.SqlClient";
            entityConnString.ProviderConnectionString = "Data Source=(local);Initial Catalog=oltre;Persist Security Info=True;User ID=sa;Password=;Pooling=False;MultipleActiveResultSets=True;Application Name=EntityFramework";
            // The provider name System.Data.EntityClient marks the stored string as an entity
            // connection string rather than a plain SQL one, the shape
            // SetExeConfigurationEntityConnectionString parses.
            ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("WandEfEntities", entityConnString.ConnectionString, "System.Data.EntityClient"));
        }
    }

    /// <summary>
    /// Same add-if-missing rule as CreateWandEfEntitiesConnectionString, keyed on WandModelContext,
    /// but the stored value is a plain SQL client string with no metadata wrapper.
    /// </summary>
    internal static void CreateWandModelContextConnectionString(System.Configuration.ConnectionStringSettingsCollection ConnectionStrings)
    {
        if (ConnectionStrings["WandModelContext"] is null)
        {
            // Passing the literal through SqlConnectionStringBuilder means the builder's
            // normalized form is what gets stored; a malformed literal would throw here instead of
            // being stored.
            var modelConnString = new System.Data.SqlClient.SqlConnectionStringBuilder("Data Source=(local);Initial Catalog=oltre;User ID=sa;Password=");
            ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("WandModelContext", modelConnString.ConnectionString, "System.Data.SqlClient"));
        }
    }

    /// <summary>
    /// Reads the stored length field directly instead of scanning for a terminator.
    /// </summary>
    internal static uint StringSize(std.@string* _This)
    {
        return (uint)_This->_Mysize;
    }

    /// <summary>
    /// Releases the current buffer, then takes over _Right's contents. The identity check matters
    /// because with _This equal to _Right, StringTidyDeallocate would free the very buffer
    /// StringTakeContents is about to take.
    /// </summary>
    internal static std.@string* StringAssign(std.@string* _This, std.@string* _Right)
    {
        if (_This != _Right)
        {
            StringTidyDeallocate(_This);
            StringTakeContents(_This, _Right);
        }

        return _This;
    }

    /// <summary>
    /// Same two steps as StringAssign but without the identity check, so _This and _Right must be
    /// different strings; the _Equal_allocators argument only selects this overload.
    /// </summary>
    internal static void StringMoveAssign(std.@string* _This, std.@string* _Right, std._Equal_allocators __unnamed001)
    {
        StringTidyDeallocate(_This);
        StringTakeContents(_This, _Right);
    }

    internal static std.@string* had(std.@string* _Val)
    {
        return _Val;
    }

    internal static void hae(std.lz* _Left, std.lz* _Right)
    {
    }

    internal static void* @new(uint __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static void delete(void* @__unnamed000, void* @__unnamed001, ah.__clr_placement_new_t __unnamed002)
    {
    }

    internal static void RegisterStaticCleanup10()
    {
        _atexit_m(&StaticCleanup10);
    }

    internal static void InitializeModuleState10()
    {
        InitializeNativeRuntime();
    }

    internal static void hbu(std._Ref_count_base* _This)
    {
    }

    /// <summary>
    /// Returns null for every type_info passed in, whatever type it names.
    /// </summary>
    internal static void* hbx(std._Ref_count_base* _This, type_info* __unnamed001)
    {
        return null;
    }

    /// <summary>
    /// A new control block starts with both _Uses and _Weaks at 1, so the first owner is already
    /// counted at construction.
    /// </summary>
    internal static std._Ref_count_base* RefCountBaseConstruct(std._Ref_count_base* _This)
    {
        _This->_Uses = 1;
        _This->_Weaks = 1;
        return _This;
    }

    internal static void hcd(IPacchettiRicercaTargheWindowProxy* _This)
    {
    }

    /// <summary>
    /// The part passed to both calls sits 104 bytes into the object. StringBufferTidy runs on it
    /// first and StreamBufferDestroy second, treating the same address as its base type; that order
    /// tears down the more derived part before its base.
    /// </summary>
    internal static void StringStreamDestroy(std.pb* _This)
    {
        var _Px = (std.pb*)((std.pb*)((byte*)_This + 104));
        StringBufferTidy(_Px);
        StreamBufferDestroy((std.ix*)_Px);
    }

    /// <summary>
    /// The window is reached through the handle stored 4 bytes into the proxy; if that handle's
    /// target was never set, GetPacchettiRicercaTargheWindow returns null and the property
    /// assignment throws NullReferenceException.
    /// </summary>
    internal static void SetSentinelId(PacchettiRicercaTargheWindowProxy* _This, int value)
    {
        GetPacchettiRicercaTargheWindow((PacchettiRicercaTargheWindowHandle*)((byte*)_This + 4)).SentinelId = value;
    }

    /// <summary>
    /// Same lookup as SetSentinelId; the short value goes to the window property as is, with no
    /// range check.
    /// </summary>
    internal static void SetApiBancadatiPacchettiRicercaTargaTimeoutSec(PacchettiRicercaTargheWindowProxy* _This, short value)
    {
        GetPacchettiRicercaTargheWindow((PacchettiRicercaTargheWindowHandle*)((byte*)_This + 4)).ApiBancadatiPacchettiRicercaTargaTimeoutSec = value;
    }

    /// <summary>
    /// Releases the shared owner's control block through _Decref; an empty pointer has none and skips
    /// the release.
    /// </summary>
    internal static void hcm(std.bpl* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    /// <summary>
    /// Same release logic as hcm for the std.bpk holder: _Decref runs once when a control block is
    /// present, and a moved-from or empty holder, with both fields null, releases nothing.
    /// </summary>
    internal static void hcn(std.bpk* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    /// <summary>
    /// Tries to step the read position back by one and put _Meta there. It returns -1 when there is
    /// no read position or it already sits at the start. Otherwise the step is allowed for -1, for
    /// a value equal to the character just before the position, or when bit value 2 of _Mode is
    /// clear. Example: after reading "ab", _Meta 'b' (98) steps back and returns 98, while 'x' with
    /// bit 2 set returns -1.
    /// </summary>
    internal static int StringBufferPbackfail(std.pc* _This, int _Meta)
    {
        var _Pnext = StreamBufferGptr((std.jf*)_This);
        if (_Pnext != null && (nuint)_Pnext > (nuint)StreamBufferEback((std.jf*)_This))
        {
            if (-1 == _Meta
                    || (sbyte)_Meta == *(_Pnext - 1)
                    || (_This->_Mode & 2) == 0)
            {
                StreamBufferGbump((std.jf*)_This, -1);
                // A -1 request only moves the position back and leaves the character in the buffer
                // as it was.
                if (-1 != _Meta)
                {
                    *StreamBufferGptr((std.jf*)_This) = (sbyte)_Meta;
                }

                // -1 is this method's failure value, so a successful -1 request reports 0 instead
                // to stay distinguishable.
                return (_Meta == -1 ? 0 : _Meta);
            }
        }

        return (-1);
    }

    /// <summary>
    /// Reads the window back out of the GCHandle stored in _Ptr. The result is null until SetPacchettiRicercaTargheWindow has
    /// set a target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static WandView.PacchettiRicercaTargheWindow GetPacchettiRicercaTargheWindow(PacchettiRicercaTargheWindowHandle* _This)
    {
        System.IntPtr temp_return_value;
        temp_return_value = new System.IntPtr(_This->_Ptr);
        // The explicit IntPtr conversion rebuilds the GCHandle from the stored raw pointer; it
        // throws InvalidOperationException if _Ptr is null, for example after
        // FreePacchettiRicercaTargheWindowHandle.
        var _Pptr = (System.Runtime.InteropServices.GCHandle)temp_return_value;
        return (WandView.PacchettiRicercaTargheWindow)(_Pptr.Target);
    }

    /// <summary>
    /// Only changes the target of the handle already in _Ptr, so
    /// AllocPacchettiRicercaTargheWindowHandle must have run first; passing null clears the target.
    /// Returns _This so calls can be chained.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PacchettiRicercaTargheWindowHandle* SetPacchettiRicercaTargheWindow(PacchettiRicercaTargheWindowHandle* _This, WandView.PacchettiRicercaTargheWindow t)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->_Ptr);
        var _Pptr = (System.Runtime.InteropServices.GCHandle)temp_variable;
        _Pptr.Target = t;
        return _This;
    }

    /// <summary>
    /// Frees the GCHandle and then clears _Ptr, so a later Get, Set or second Free fails on the
    /// null pointer instead of touching a freed handle. Each Alloc needs exactly one Free, or the
    /// handle and its target stay allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreePacchettiRicercaTargheWindowHandle(PacchettiRicercaTargheWindowHandle* _This)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->_Ptr);
        var _Pptr = (System.Runtime.InteropServices.GCHandle)temp_variable;
        _Pptr.Free();
        _This->_Ptr = null;
    }

    /// <summary>
    /// Allocates a handle with no target so the native object can hold a managed reference as a raw
    /// pointer; SetPacchettiRicercaTargheWindow fills it in later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PacchettiRicercaTargheWindowHandle* AllocPacchettiRicercaTargheWindowHandle(PacchettiRicercaTargheWindowHandle* _This)
    {
        // GCHandle.Alloc with no type argument creates a Normal handle, which keeps its target
        // reachable until the handle is freed.
        var _Pptr = System.Runtime.InteropServices.GCHandle.Alloc(null);
        _This->_Ptr = System.Runtime.InteropServices.GCHandle.ToIntPtr(_Pptr).ToPointer();
        return _This;
    }

    internal static sbyte* hdd(sbyte* _Val)
    {
        return _Val;
    }

    internal static void hde(std.bpn* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hdf(std.bpo* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool hdj(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Maps each input flag to a different output bit, with the first two inverted. Example: _Mode
    /// 0 gives 0x4 | 0x2 = 6; _Mode 3 gives 0; _Mode 12 (8 and 4) gives 0x4 | 0x2 | 0x8 | 0x10 =
    /// 30.
    /// </summary>
    internal static int hdk(int _Mode)
    {
        var _Result = 0x0;
        _Result |= ((_Mode & 1) != 0 ? 0x0 : 0x4);
        if ((_Mode & 2) == 0)
        {
            _Result |= 0x2;
        }

        if ((_Mode & 8) != 0)
        {
            _Result |= 0x8;
        }

        if ((_Mode & 4) != 0)
        {
            _Result |= 0x10;
        }

        return _Result;
    }

    /// <summary>
    /// Moves ownership out of a std.bpl holder: pointer and control block are copied and the source
    /// is nulled, so the use count stays the same and a later hcm on the source releases nothing.
    /// </summary>
    internal static std.bpk* hdn(std.bpk* _This, std.bpl* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    /// <summary>
    /// Returns the location holding the greater address; on a tie _Left wins because the comparison
    /// is &gt;=.
    /// </summary>
    internal static sbyte** hdo(sbyte** _Left, sbyte** _Right)
    {
        return ((*_Left >= *_Right) ? _Left : _Right);
    }

    internal static std.pc* hdp(std.pc* _Val)
    {
        return _Val;
    }

    internal static sbyte* hdq(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty holder state: with _Mycont null, hcm later skips _Decref; hdt and hdu below build the
    /// same state for their types.
    /// </summary>
    internal static std.bpl* hds(std.bpl* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.bpn* hdt(std.bpn* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.bpo* hdu(std.bpo* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    /// <summary>
    /// Move-constructs from another std.bpl the same way hdn does, leaving _Right empty.
    /// </summary>
    internal static std.bpl* hds(std.bpl* _This, std.bpl* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    internal static int* hdz(int* _Arg)
    {
        return _Arg;
    }

    internal static std.@string* hea(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static PacchettiRicercaTargheWindowProxy* hec(PacchettiRicercaTargheWindowProxy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the object and control block without incrementing any count; the reference already
    /// counted in _Rx, such as the initial 1 set by RefCountBaseConstruct, passes to _This.
    /// </summary>
    internal static void hed(std.bpl* _This, PacchettiRicercaTargheWindowProxy* _Px, std._Ref_count_base* _Rx)
    {
        _This->_Myptr = _Px;
        _This->_Mycont = _Rx;
    }

    internal static std.bpl* hee(std.bpl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves from a std.bpn holder into a std.bpo holder and empties the source; no count changes.
    /// </summary>
    internal static void hef(std.bpo* _This, std.bpn* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
    }

    internal static std.lz* heg(std.lz* _Arg)
    {
        return _Arg;
    }

    internal static void hei(std.bpn* _This, std.bpn* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
    }

    internal static void* hek(PacchettiRicercaTargheWindowProxy* _It)
    {
        return _It;
    }

    internal static void* @new(uint __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static void delete(void* @__unnamed000, void* @__unnamed001, ak.__clr_placement_new_t __unnamed002)
    {
    }

    internal static void RegisterStaticCleanup11()
    {
        _atexit_m(&StaticCleanup11);
    }

    internal static void InitializeModuleState11()
    {
        InitializeNativeRuntime();
    }

    internal static void hgf(IPraticheIRepairWindowProxy* _This)
    {
    }

    /// <summary>
    /// The view model is reached through the handle 8 bytes into the proxy and is looked up twice,
    /// once for the null test and once for the read. Returns 0 when nothing is selected, so a
    /// selected item whose idPratica is 0 gives the same result; an idPratica of 42 returns 42.
    /// </summary>
    internal static int GetSelectedPraticaId(PraticheIRepairWindowProxy* _This)
    {
        var _Padapter = (PraticheIRepairWindowViewModelHandle*)((byte*)_This + 8);
        return (GetPraticheIRepairWindowViewModel(_Padapter).selectedPratica is not null ? GetPraticheIRepairWindowViewModel(_Padapter).selectedPratica.idPratica : 0);
    }

    /// <summary>
    /// The exception is stored in the handle 12 bytes into the proxy, replacing any earlier one,
    /// and marking it handled stops the WPF dispatcher from treating it as fatal, so the
    /// application keeps running.
    /// </summary>
    internal static void OnDispatcherUnhandledException(PraticheIRepairWindowProxy* _This, object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        SetUnhandledException((UnhandledExceptionHandle*)((byte*)_This + 12), e.Exception);
        e.Handled = true;
        System.Windows.Threading.Dispatcher dispatcher = ((System.Windows.Threading.Dispatcher)sender);
    }

    internal static void hgn(std.brc* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hgo(std.brb* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hgp(std.brd* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hgq(std.bra* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    /// <summary>
    /// The void* argument is ignored; the holder always starts empty, the same state hgs and the
    /// other empty constructors produce.
    /// </summary>
    internal static std.bra* hgr(std.bra* _This, void* __unnamed000)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.bre* hgs(std.bre* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    /// <summary>
    /// Destruction is left entirely to IntListTidy.
    /// </summary>
    internal static void IntListDestroy(std.bqz* _This)
    {
        IntListTidy(_This);
    }

    /// <summary>
    /// Passing _Myhead as the position places the value at the end, since the head sentinel is the
    /// end position of the circular list.
    /// </summary>
    internal static void IntListPushBack(std.bqz* _This, int* _Val)
    {
        IntListInsert(_This, _This->_Myhead, _Val);
    }

    /// <summary>
    /// Builds a fresh empty list and then swaps it with _Right, so _This takes _Right's nodes and
    /// size while _Right keeps a valid empty head and can still be destroyed.
    /// </summary>
    internal static std.bqz* IntListConstruct(std.bqz* _This, std.bqz* _Right)
    {
        _This->_Myhead = null;
        _This->_Mysize = 0;
        IntListCreateHead(_This);
        IntListSwap(_This, _Right);
        return _This;
    }

    /// <summary>
    /// Even an empty list allocates one head node here, so a constructed list has a non-null
    /// _Myhead until it is tidied.
    /// </summary>
    internal static std.bqz* IntListConstruct(std.bqz* _This)
    {
        _This->_Myhead = null;
        _This->_Mysize = 0;
        IntListCreateHead(_This);
        return _This;
    }

    /// <summary>
    /// Sets the target of the existing handle, so AllocUnhandledExceptionHandle must have run
    /// first; an exception stored earlier is replaced, not kept.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static UnhandledExceptionHandle* SetUnhandledException(UnhandledExceptionHandle* _This, System.Exception t)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->exceptionHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Target = t;
        return _This;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeUnhandledExceptionHandle(UnhandledExceptionHandle* _This)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->exceptionHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Free();
        _This->exceptionHandle = null;
    }

    /// <summary>
    /// The handle starts empty; SetUnhandledException sets the caught exception as its target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static UnhandledExceptionHandle* AllocUnhandledExceptionHandle(UnhandledExceptionHandle* _This)
    {
        var pClrHndl = System.Runtime.InteropServices.GCHandle.Alloc(null);
        _This->exceptionHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(pClrHndl).ToPointer();
        return _This;
    }

    /// <summary>
    /// Same rebuild-from-raw-pointer pattern as GetPacchettiRicercaTargheWindow: a null
    /// ViewModelHandle throws InvalidOperationException and an unset target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static WandView.ViewModels.PraticheIRepairWindowViewModel GetPraticheIRepairWindowViewModel(PraticheIRepairWindowViewModelHandle* _This)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->ViewModelHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;
        return (WandView.ViewModels.PraticheIRepairWindowViewModel)(pClrHndl.Target);
    }

    /// <summary>
    /// Body is identical to GetPraticheIRepairWindowViewModel.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static WandView.ViewModels.PraticheIRepairWindowViewModel ReadPraticheIRepairWindowViewModel(PraticheIRepairWindowViewModelHandle* _This)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->ViewModelHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;
        return (WandView.ViewModels.PraticheIRepairWindowViewModel)(pClrHndl.Target);
    }

    /// <summary>
    /// Replaces the target of the handle created by AllocPraticheIRepairWindowViewModelHandle; no
    /// new handle is made.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PraticheIRepairWindowViewModelHandle* SetPraticheIRepairWindowViewModel(PraticheIRepairWindowViewModelHandle* _This, WandView.ViewModels.PraticheIRepairWindowViewModel t)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->ViewModelHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Target = t;
        return _This;
    }

    /// <summary>
    /// Clearing ViewModelHandle after Free makes any later Get, Read or Set throw on the null
    /// pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreePraticheIRepairWindowViewModelHandle(PraticheIRepairWindowViewModelHandle* _This)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->ViewModelHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Free();
        _This->ViewModelHandle = null;
    }

    /// <summary>
    /// Starts with a null target; SetPraticheIRepairWindowViewModel supplies the view model.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PraticheIRepairWindowViewModelHandle* AllocPraticheIRepairWindowViewModelHandle(PraticheIRepairWindowViewModelHandle* _This)
    {
        var pClrHndl = System.Runtime.InteropServices.GCHandle.Alloc(null);
        _This->ViewModelHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(pClrHndl).ToPointer();
        return _This;
    }

    /// <summary>
    /// Same as the view model getter, but for the window stored in ViewHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static WandView.Views.PraticheIRepairWindow GetPraticheIRepairWindow(PraticheIRepairWindowHandle* _This)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->ViewHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;
        return (WandView.Views.PraticheIRepairWindow)(pClrHndl.Target);
    }

    /// <summary>
    /// Body is identical to GetPraticheIRepairWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static WandView.Views.PraticheIRepairWindow ReadPraticheIRepairWindow(PraticheIRepairWindowHandle* _This)
    {
        System.IntPtr temp_variable;
        temp_variable = new System.IntPtr(_This->ViewHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;
        return (WandView.Views.PraticheIRepairWindow)(pClrHndl.Target);
    }

    /// <summary>
    /// Only retargets the handle created by AllocPraticheIRepairWindowHandle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PraticheIRepairWindowHandle* SetPraticheIRepairWindow(PraticheIRepairWindowHandle* _This, WandView.Views.PraticheIRepairWindow t)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->ViewHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Target = t;
        return _This;
    }

    /// <summary>
    /// Same free-then-null order as the other handle releases.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreePraticheIRepairWindowHandle(PraticheIRepairWindowHandle* _This)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->ViewHandle);

        var pClrHndl = (System.Runtime.InteropServices.GCHandle)temp_variable;

        pClrHndl.Free();
        _This->ViewHandle = null;
    }

    /// <summary>
    /// Allocated with a null target, to be filled by SetPraticheIRepairWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static PraticheIRepairWindowHandle* AllocPraticheIRepairWindowHandle(PraticheIRepairWindowHandle* _This)
    {
        var pClrHndl = System.Runtime.InteropServices.GCHandle.Alloc(null);
        _This->ViewHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(pClrHndl).ToPointer();
        return _This;
    }

    /// <summary>
    /// Only retargets an existing handle: ServiceClientHandle must already hold a pointer from
    /// GCHandle.ToIntPtr, or the conversion throws.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static ElencoPraticheHandle* SetElencoPratiche(ElencoPraticheHandle* _This, InfocarRepair.ElencoPratiche t)
    {
        System.IntPtr temp_variable = new System.IntPtr(_This->ServiceClientHandle);

        var ElencoPraticheClrHandle = (System.Runtime.InteropServices.GCHandle)temp_variable;

        ElencoPraticheClrHandle.Target = t;
        return _This;
    }

    internal static void hhk(std.brj* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hhl(std.brk* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hhm(std.brl* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    internal static void hhn(std.bre* _This)
    {
        var _Rx = _This->_Mycont;
        if (_Rx != null)
            _Decref(_Rx);
    }

    /// <summary>
    /// Reinterprets the list at the same address; no data is copied. lpl below does exactly the
    /// same.
    /// </summary>
    internal static std.brm* hho(std.bqz* _This)
    {
        return (std.brm*)(_This);
    }

    internal static std.brm* lpl(std.bqz* _This)
    {
        return (std.brm*)(_This);
    }

    /// <summary>
    /// The head is a sentinel whose _Next and _Prev point to itself, which is how an empty list is
    /// represented; its value field is not set.
    /// </summary>
    internal static void IntListCreateHead(std.bqz* _This)
    {
        var _Head = AllocateIntNodes((std.brm*)(_This), 1);
        _Head->_Next = _Head;
        _Head->_Prev = _Head;
        _This->_Myhead = _Head;
    }

    /// <summary>
    /// IntListFreeNonHead handles the value nodes, then the head itself is deleted; the 12 passed
    /// to delete matches the per-node size used by AllocateIntNodes. _Myhead is not cleared, so the
    /// list must not be used afterwards.
    /// </summary>
    internal static void IntListTidy(std.bqz* _This)
    {
        IntListFreeNonHead((std.brm*)(_This), _This->_Myhead);
        delete(_This->_Myhead, 12);
    }

    /// <summary>
    /// The head sentinel is the end position of the circular list, one past the last value.
    /// </summary>
    internal static std.bqt* hhr(std.bqz* _This, std.bqt* _Result)
    {
        _Result->_Ptr = _This->_Myhead;
        return _Result;
    }

    /// <summary>
    /// Only head pointers and sizes are exchanged and no node moves, so the cost is constant and
    /// node addresses stay valid in their new owner.
    /// </summary>
    internal static void IntListSwap(std.bqz* _This, std.bqz* _Right)
    {
        std.bro* _Temp;
        uint _Tmysize;
        _Temp = _This->_Myhead;
        _This->_Myhead = _Right->_Myhead;
        _Right->_Myhead = _Temp;
        _Tmysize = _This->_Mysize;
        _This->_Mysize = _Right->_Mysize;
        _Right->_Mysize = _Tmysize;
    }

    internal static std.brm* hhu(std.brm* _This, std.brm* _Al)
    {
        return _This;
    }

    internal static std.bqt* hhv(std.bqt* _This, std.bro* _Pnode, std.brp* _Plist)
    {
        _This->_Ptr = _Pnode;
        return _This;
    }

    internal static std.brm* hhw(std.brq* _This)
    {
        return (std.brm*)(_This);
    }

    internal static std.brm* lpm(std.brq* _This)
    {
        return (std.brm*)(_This);
    }

    internal static std.bro* AllocateIntNodes(std.brm* _This, uint _Count)
    {
        // 357913941 is 4294967295 / 12 rounded down, the most 12-byte nodes whose byte count still
        // fits in a uint; larger counts go to _Throw_bad_array_new_length before the multiply can wrap.
        if (_Count > 357913941)
        {
            _Throw_bad_array_new_length();
        }

        // Cannot wrap after the check above: the largest allowed count gives 357913941 * 12 =
        // 4294967292. One node, as IntListCreateHead requests, is 12 bytes and takes the new
        // branch.
        var _Size_bytes = _Count * 12;
        void* _Ptr;
        // Blocks of 4096 bytes or more come from _Allocate_manually_vector_aligned and smaller ones from new, so they must be
        // released through the matching path; a zero count yields null with no allocation.
        if (_Size_bytes >= 4096)
        {
            _Ptr = _Allocate_manually_vector_aligned(_Size_bytes);
        }
        else if (_Size_bytes != 0)
        {
            _Ptr = @new(_Size_bytes);
        }
        else
        {
            _Ptr = null;
        }

        return (std.bro*)_Ptr;
    }

    internal static InfocarRepair.Pratica* hhz(std.brd* _This)
    {
        return _This->_Myptr;
    }

    internal static std.bra* hia(std.bra* _This, std.brd* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    internal static std.brb* hic(std.brb* _This, std.brc* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    internal static int* hie(int* _Arg)
    {
        return _Arg;
    }

    internal static std.brm* hig(std.brm* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Leaves the list with a null head and zero size; the allocator argument is ignored and no
    /// head node is created here.
    /// </summary>
    internal static std.brq* hih(std.brq* _This, std._One_then_variadic_args_t __unnamed000, std.brm* _Val1)
    {
        _This->_Myhead = null;
        _This->_Mysize = 0;
        return _This;
    }

    internal static std.brq* hij(std.brq* _This, std._Zero_then_variadic_args_t __unnamed000)
    {
        _This->_Myhead = null;
        _This->_Mysize = 0;
        return _This;
    }

    internal static void hik(std.bro** _Obj, std.bro** _Src)
    {
        *_Obj = *_Src;
    }

    /// <summary>
    /// Frees one node; a single node is 12 bytes, which AllocateIntNodes serves from new, so the
    /// plain delete path matches it.
    /// </summary>
    internal static void him(std.brm* _Al, std.bro* _Ptr)
    {
        delete(_Ptr, 12);
    }

    internal static void hin(std.bro** _Left, std.bro** _Right)
    {
        std.bro* t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }

    internal static void hio(uint* _Left, uint* _Right)
    {
        uint t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }

    internal static std.brd* hip(std.brd* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.brl* hiq(std.brl* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.brc* hir(std.brc* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.brj* his(std.brj* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    internal static std.brk* hit(std.brk* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    /// <summary>
    /// Records the allocator and starts with no held node, so hjl has nothing to free until one is
    /// stored.
    /// </summary>
    internal static std.brr* hiv(std.brr* _This, std.brm* _Al_)
    {
        _This->_Myval = _Al_;
        _This->_Mystorage._Myhead = null;
        return _This;
    }

    internal static void hix(std.brs* _This)
    {
        hjl((std.brx*)(_This));
    }

    internal static std.brc* hir(std.brc* _This, std.brc* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    internal static std.brd* hip(std.brd* _This, std.brd* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
        return _This;
    }

    internal static InfocarRepair.Pratica* hje(std.brl* _This)
    {
        return _This->_Myptr;
    }

    internal static std.brp* hjf(std.brp* _This)
    {
        _This->_Myptr = null;
        _This->_Mycont = null;
        return _This;
    }

    /// <summary>
    /// Same 357913941 limit as the guard in AllocateIntNodes; the two must stay equal for the limit
    /// reported here to match what allocation accepts.
    /// </summary>
    internal static uint hjg(std.bqz* __unnamed000)
    {
        return (357913941);
    }

    internal static std.brm* hji(std.brm* _This)
    {
        return _This;
    }

    /// <summary>
    /// A holder that never received a node has a null _Ptr and frees nothing; otherwise one 12-byte
    /// node is released.
    /// </summary>
    internal static void hjl(std.brx* _This)
    {
        var _Ptr = _This->_Ptr;
        if (_Ptr != null)
            delete(_Ptr, 12);
    }

    internal static uint hjm(std.brm* __unnamed000)
    {
        return (357913941);
    }

    internal static void hjo(std.bro** _Left, std.bro** _Right)
    {
        std.bro* t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }

    internal static InfocarRepair.Pratica* hjq(InfocarRepair.Pratica* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Adopts pointer and control block without counting, as hed does for the window proxy.
    /// </summary>
    internal static void hjr(std.brd* _This, InfocarRepair.Pratica* _Px, std._Ref_count_base* _Rx)
    {
        _This->_Myptr = _Px;
        _This->_Mycont = _Rx;
    }

    internal static std.brd* hjs(std.brd* _Arg)
    {
        return _Arg;
    }

    internal static void hjt(std.bre* _This, std.brl* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
    }

    internal static std.bqz* hju(std.bqz* _Arg)
    {
        return _Arg;
    }

    internal static int* hjv(int* _Arg)
    {
        return _Arg;
    }

    internal static PraticheIRepairWindowProxy* hjx(PraticheIRepairWindowProxy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same adoption as hed, here for a PraticheIRepairWindowProxy.
    /// </summary>
    internal static void hjy(std.brc* _This, PraticheIRepairWindowProxy* _Px, std._Ref_count_base* _Rx)
    {
        _This->_Myptr = _Px;
        _This->_Mycont = _Rx;
    }

    internal static std.brc* hjz(std.brc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves from std.brj to std.brk and empties the source without changing any count.
    /// </summary>
    internal static void hka(std.brk* _This, std.brj* _Right)
    {
        _This->_Myptr = _Right->_Myptr;
        _This->_Mycont = _Right->_Mycont;
        _Right->_Myptr = null;
        _Right->_Mycont = null;
    }

    internal static int* hkc(int* _Arg)
    {
        return _Arg;
    }

    internal static std.brm* hke(std.brm* _Arg)
    {
        return _Arg;
    }

    internal static std.bro** hkh(std.bro** _Val)
    {
        return _Val;
    }

    internal static void* hki(std.bro** _It)
    {
        return _It;
    }

    internal static std.bro** hkj(std.bro** _Arg)
    {
        return _Arg;
    }

    internal static void hkk(std.brm* _Al, std.bro* _Ptr)
    {
        delete(_Ptr, 12);
    }

    internal static void hkl(std.bro** _Obj)
    {
    }

    internal static uint* hkm(uint* _Arg)
    {
        return _Arg;
    }

    internal static void hkn(std.bro** _Obj, std.bro** _Src)
    {
        *_Obj = *_Src;
    }

    /// <summary>
    /// Stores the new pointer and returns the one it replaced, as an exchange.
    /// </summary>
    internal static std.bro* hko(std.bro** _Val, std.bro** _New_val)
    {
        var _Old_val = *_Val;
        *_Val = (std.bro*)(*_New_val);
        return _Old_val;
    }

    internal static void hkp(std.bro** _Obj, std.bro** _Src)
    {
        *_Obj = *_Src;
    }

    internal static int* hkq(int* _Val)
    {
        return _Val;
    }

    internal static void hkr(std.brm* __unnamed000, int* _Ptr)
    {
    }
}
