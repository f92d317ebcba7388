/*
 * Module1 is a set of small static helpers that let native-layout data and managed objects work
 * together through raw pointers. Native structs hold managed objects (the vehicle browser window,
 * WPF HwndSource, view model, repair service client) as a GCHandle stored in a 32-bit word: the
 * Alloc* helper creates the handle with no target, Set* attaches the object, Get* casts it back,
 * and Free* releases it and zeroes the word. Other helpers read and write fixed offsets of native
 * containers and window objects. These include list nodes and iterators, shared-pointer pairs,
 * vector pointer pairs and reference-counted buffers, CString lists, and the window handle word
 * passed to Win32 calls. Proxy accessors forward property reads and writes to the managed
 * VehicleBrowserWindow, converting dates through ToOleDateTime and ToManagedDateTime.
 * CreateRicambiWpfDocTemplates builds seven document templates that share one document, frame and
 * view class.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Moves the two-word value from _Right into self, then zeroes both words of _Right so the
	/// source ends up empty and the two objects never share the same pair.
	/// </summary>
	internal static unsafe void SharedPointerMoveConstruct(std.brj* self, std.brj* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// Same two-word move as the overload above, for the other pointer type: copy both words into
	/// self, then zero both words of _Right.
	/// </summary>
	internal static unsafe void SharedPointerMoveConstruct(std.brl* self, std.brl* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// Expects the allocator word set by IntNodeHolderConstruct. It asks AllocateIntNodes for
	/// exactly one node and stores the result in the second word, which IntNodeHolderRelease later
	/// hands out.
	/// </summary>
	internal static unsafe void IntNodeHolderAllocate(std.brx* self)
	{
		*(int*)((nint)self + 4) = 0;
		// The first word is the allocator, as stored by IntNodeHolderConstruct; the node slot is
		// cleared before AllocateIntNodes runs so it is never left holding a stale value.
		int allocator = *(int*)self;
		*(int*)((nint)self + 4) = (int)AllocateIntNodes((std.brm*)allocator, 1u);
	}

	/// <summary>
	/// Transfers ownership of the node out of the holder. It returns the pointer in the second word
	/// and zeroes that word, so the holder no longer refers to the node afterwards.
	/// </summary>
	internal static unsafe std.bro* IntNodeHolderRelease(std.brx* self)
	{
		int node = *(int*)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return (std.bro*)node;
	}

	/// <summary>
	/// Lays out the holder as two words: the allocator pointer at offset 0 and an empty node slot
	/// at offset 4, ready for IntNodeHolderAllocate.
	/// </summary>
	internal static unsafe std.brx* IntNodeHolderConstruct(std.brx* self, std.brm* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// An iterator is a single word holding a node address, so two iterators are unequal exactly
	/// when they point at different nodes; the element values are not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntListIteratorNotEquals(std.bqt* self, std.bqt* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntListIteratorEquals(std.bqt* self, std.bqt* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// The element value sits 8 bytes into the node the iterator points at. For example, a node at
	/// address 0x1000 gives a value pointer of 0x1008.
	/// </summary>
	internal static unsafe int* IntListIteratorValue(std.bqt* self)
	{
		return (int*)(*(int*)self + 8);
	}

	internal static unsafe std.bro** AddressOfNodePointer(std.bro** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointed-to value into the slot at _Ptr; the first argument is not used.
	/// </summary>
	internal static unsafe void ConstructListNodePointer(std.brm* __unnamed000, int* _Ptr, int* value)
	{
		*_Ptr = *value;
	}

	internal static unsafe void ConstructTreeNodePointer(std.brm* __unnamed000, int* _Ptr, int* value)
	{
		*_Ptr = *value;
	}

	/// <summary>
	/// Stores the new node pointer into *_Val and returns what was there before, so the caller can
	/// keep or release the old node.
	/// </summary>
	internal static unsafe std.bro* ExchangeNodePointer(std.bro** _Val, std.bro** _New_val)
	{
		int previous = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.bro*)previous;
	}

	internal static unsafe std.bro** ForwardNodePointer(std.bro** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bro** UnfancyNodePointer(std.bro** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as ExchangeNodePointer, except the new value is read through a void** as a raw
	/// word.
	/// </summary>
	internal static unsafe std.bro* ExchangeNodePointerFromVoid(std.bro** _Val, void** _New_val)
	{
		int previous = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.bro*)previous;
	}

	internal static unsafe void* PraticaToVoid(InfocarRepair.Pratica* _It)
	{
		return (void*)_It;
	}

	internal static unsafe void* PraticheProxyToVoid(PraticheIRepairWindowProxy* _It)
	{
		return (void*)_It;
	}

	internal static unsafe void* IntPointerToVoid(int* _It)
	{
		return (void*)_It;
	}

	internal static unsafe int* ForwardIntPointer(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where unchanged, so an object is built in storage the caller already owns. The size
	/// argument is ignored.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void RegisterStaticCleanup1()
	{
		// Static cleanup is registered through _atexit_m, so StaticCleanup1 runs when the module unloads.
		_atexit_m((delegate*<void>)(&StaticCleanup1));
	}

	/// <summary>
	/// Each InitializeModuleStateN helper only calls InitializeNativeRuntime.
	/// </summary>
	internal static unsafe void InitializeModuleState1()
	{
		InitializeNativeRuntime();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetShowingBancadatiSelection(VehicleBrowserWindowProxy* self)
	{
		// Proxy accessors find the window's GCHandle word 4 bytes into the proxy, resolve it
		// through GetVehicleBrowserWindow, and then read or write one property on the managed
		// window.
		return GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).ShowingBancadatiSelection;
	}

	internal static unsafe void SetShowingBancadatiSelection(VehicleBrowserWindowProxy* self, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).ShowingBancadatiSelection = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetNewVehicle(VehicleBrowserWindowProxy* self)
	{
		return GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).NewVehicle;
	}

	/// <summary>
	/// VerCod and TipVeiCod are cast to int on the way out to native code.
	/// </summary>
	internal static unsafe int GetVerCod(VehicleBrowserWindowProxy* self)
	{
		return (int)GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).VerCod;
	}

	internal static unsafe byte GetTipoBD(VehicleBrowserWindowProxy* self)
	{
		return GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).TipoBD;
	}

	internal static unsafe int GetTipVeiCod(VehicleBrowserWindowProxy* self)
	{
		return (int)GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).TipVeiCod;
	}

	internal static unsafe void SetIsEnabledRicVeiByTarga(VehicleBrowserWindowProxy* self, [MarshalAs(UnmanagedType.U1)] bool bValue)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).IsEnabledRicVeiByTarga = bValue;
	}

	/// <summary>
	/// Writes the converted date into the caller's buffer b and returns that same pointer, so the
	/// caller owns the storage for the result.
	/// </summary>
	internal static unsafe ATL.COleDateTime* GetImmatricolazione(VehicleBrowserWindowProxy* self, ATL.COleDateTime* b)
	{
		ToOleDateTime(b, GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).Immatricolazione);
		return b;
	}

	internal static unsafe void SetImmatricolazione(VehicleBrowserWindowProxy* self, ATL.COleDateTime immatricolazione)
	{
		// ToManagedDateTime converts the native COleDateTime before it is stored on the window.
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).Immatricolazione = ToManagedDateTime(immatricolazione);
	}

	internal static unsafe ATL.COleDateTime* GetScadPolizza(VehicleBrowserWindowProxy* self, ATL.COleDateTime* b)
	{
		ToOleDateTime(b, GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).ScadPolizza);
		return b;
	}

	/// <summary>
	/// Date setters take the native date by value and store its managed conversion on the window.
	/// </summary>
	internal static unsafe void SetScadPolizza(VehicleBrowserWindowProxy* self, ATL.COleDateTime value)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).ScadPolizza = ToManagedDateTime(value);
	}

	internal static unsafe ATL.COleDateTime* GetDataUltimaRevisione(VehicleBrowserWindowProxy* self, ATL.COleDateTime* b)
	{
		ToOleDateTime(b, GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).dataUltimaRevisione);
		return b;
	}

	internal static unsafe void SetDataUltimaRevisione(VehicleBrowserWindowProxy* self, ATL.COleDateTime value)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).dataUltimaRevisione = ToManagedDateTime(value);
	}

	internal static unsafe void SetSentinelId(VehicleBrowserWindowProxy* self, int value)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).sentinelId = value;
	}

	internal static unsafe void SetApiBancadatiTargaSearchTimeoutSec(VehicleBrowserWindowProxy* self, short value)
	{
		GetVehicleBrowserWindow((VehicleBrowserWindowHandle*)((nint)self + 4)).ApiBancadatiTargaSearchTimeoutSec = value;
	}

	internal static unsafe void SetRicPredefByNewVei(CEsploraBancadati2* self, [MarshalAs(UnmanagedType.U1)] bool bRicPredefByNewVei)
	{
	}

	internal static unsafe void SetImportaTempi(CEsploraBancadati2* self, [MarshalAs(UnmanagedType.U1)] bool bImportaTempi, uint lTipVeiCodXImportare)
	{
	}

	internal static unsafe void SetRicVeiByTelaio(CEsploraBancadati2* self, [MarshalAs(UnmanagedType.U1)] bool bRicVeiByTelaio)
	{
	}

	/// <summary>
	/// Turns the stored 32-bit word back into a GCHandle and casts its target. A target of another
	/// type makes the cast throw, and a null target gives null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe WandView.VehicleBrowserWindow GetVehicleBrowserWindow(VehicleBrowserWindowHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (WandView.VehicleBrowserWindow)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle without allocating a new one. The handle must
	/// already come from AllocVehicleBrowserWindowHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe VehicleBrowserWindowHandle* SetVehicleBrowserWindow(VehicleBrowserWindowHandle* self, WandView.VehicleBrowserWindow t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the stored word. After this the slot holds no valid handle until
	/// it is allocated again.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeVehicleBrowserWindowHandle(VehicleBrowserWindowHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe VehicleBrowserWindowHandle* AllocVehicleBrowserWindowHandle(VehicleBrowserWindowHandle* self)
	{
		// GCHandle.Alloc(null) creates a handle with no target; SetVehicleBrowserWindow fills it
		// in later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, w.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, w.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Sets both 32-bit fields to zero and returns self so the call can be chained.
	/// </summary>
	internal static unsafe CSize* ZeroSize(CSize* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void ObjectSerialize(CObject* self, CArchive* ar)
	{
	}

	/// <summary>
	/// DeleteAllocation and AllocateObject wrap the global delete and new. DeleteAllocation is also
	/// the cleanup routine passed to ___CxxCallUnwindDelDtor in CreateRicambiWpfDocTemplates.
	/// </summary>
	internal static unsafe void DeleteAllocation(void* p)
	{
		delete(p);
	}

	internal static unsafe void* AllocateObject(uint nSize)
	{
		return @new(nSize);
	}

	internal static unsafe void ObjectAssertValid(CObject* self)
	{
	}

	internal static unsafe void ObjectDump(CObject* self, CDumpContext* dc)
	{
	}

	internal static unsafe void RegisterStaticCleanup2()
	{
		_atexit_m((delegate*<void>)(&StaticCleanup2));
	}

	internal static unsafe void InitializeModuleState2()
	{
		InitializeNativeRuntime();
	}

	internal static unsafe void WindowDoDataExchange(CWnd* self, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// The word at offset 32 of the window object is passed as the window handle. DisableWindow
	/// passes 0 to EnableWindow and EnableWindowControl passes 1.
	/// </summary>
	internal static unsafe void DisableWindow(CWnd* self)
	{
		EnableWindow(*(int*)((nint)self + 32), 0);
	}

	internal static unsafe void EnableWindowControl(CWnd* self)
	{
		EnableWindow(*(int*)((nint)self + 32), 1);
	}

	/// <summary>
	/// The document pointer is read from the word at offset 128 of the view. The CLI view reads the
	/// same offset.
	/// </summary>
	internal static unsafe COltrePraDoc* DocRicambiWpfViewGetDocument(CDocRicambiWpfView* self)
	{
		return (COltrePraDoc*)(*(int*)((nint)self + 128));
	}

	internal static unsafe CRuntimeClass* GetViewBaseRuntimeClass()
	{
		return CViewRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* DocRicambiWpfViewGetMessageMap(CDocRicambiWpfView* self)
	{
		return DocRicambiWpfViewMessageMap();
	}

	/// <summary>
	/// Window creation settings are passed straight to the CView base handler.
	/// </summary>
	internal static unsafe int DocRicambiWpfViewPreCreateWindow(CDocRicambiWpfView* self, tagCREATESTRUCTA* cs)
	{
		return CViewPreCreateWindow((CView*)self, cs);
	}

	internal static unsafe void DocRicambiWpfViewOnDraw(CDocRicambiWpfView* self, CDC* pDC)
	{
	}

	internal static unsafe int DocRicambiWpfViewOnCreate(CDocRicambiWpfView* self, tagCREATESTRUCTA* lpCreateStruct)
	{
		// Starts at -1, the failure value, and keeps it if the base CViewOnCreate returns -1.
		int result = -1;
		if (CViewOnCreate((CView*)self, lpCreateStruct) != -1)
		{
			// ~(-1) is 0, so a successful base create makes this method return 0.
			result = ~result;
		}
		return result;
	}

	internal static unsafe void DocRicambiWpfViewOnUpdate(CDocRicambiWpfView* self, CView* A_0, int A_1, CObject* A_2)
	{
	}

	internal static unsafe void DocRicambiWpfViewOnDestroy(CDocRicambiWpfView* self)
	{
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, ad.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Clears all four 32-bit fields at offsets 0, 4, 8 and 12.
	/// </summary>
	internal static unsafe CRect* ZeroRect(CRect* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		*(int*)((nint)self + 12) = 0;
		return self;
	}

	internal static unsafe void RegisterStaticCleanup3()
	{
		_atexit_m((delegate*<void>)(&StaticCleanup3));
	}

	internal static unsafe void InitializeModuleState3()
	{
		InitializeNativeRuntime();
	}

	/// <summary>
	/// Each of these three wrappers passes the handle at offset 32 to its Win32 call.
	/// InvalidateWindow passes a null rectangle, which marks the whole client area.
	/// </summary>
	internal static unsafe void GetWindowClientRect(CWnd* self, tagRECT* lpRect)
	{
		GetClientRect(*(int*)((nint)self + 32), lpRect);
	}

	internal static unsafe void InvalidateWindow(CWnd* self, int bErase)
	{
		InvalidateRect(*(int*)((nint)self + 32), null, bErase);
	}

	internal static unsafe int KillWindowTimer(CWnd* self, uint nIDEvent)
	{
		return KillTimer(*(int*)((nint)self + 32), nIDEvent);
	}

	/// <summary>
	/// Writes DefaultTraps into the word at offset 16 of the context base.
	/// </summary>
	internal static unsafe void InitContextBase(std.@decimal._ContextBase* self)
	{
		*(int*)((nint)self + 16) = (int)DefaultTraps;
	}

	internal static unsafe void ReleaseContextBase(std.@decimal._ContextBase* self)
	{
	}

	internal static unsafe std.@decimal._DecNumber* MultiplyDecNumbers(std.@decimal._DecNumber* self, std.@decimal._DecNumber* _Lhs, std.@decimal._DecNumber* _Rhs, decContext* _Context)
	{
		// DecNumberConstruct prepares self before decNumberMultiply writes the product into it.
		DecNumberConstruct(self);
		decNumberMultiply((decNumber*)self, (decNumber*)_Lhs, (decNumber*)_Rhs, _Context);
		return self;
	}

	/// <summary>
	/// DecNumberStore takes its arguments in source, target, context order, which differs from the
	/// order here.
	/// </summary>
	internal static unsafe void ConvertDecNumber(std.@decimal.ds* _Tgt, std.@decimal._DecNumber* _Src, std.@decimal._Context128* _Ctxt)
	{
		DecNumberStore(_Src, _Tgt, _Ctxt);
	}

	internal static unsafe COltrePraDoc* DocRicambiWpfViewCLIGetDocument(CDocRicambiWpfViewCLI* self)
	{
		return (COltrePraDoc*)(*(int*)((nint)self + 128));
	}

	/// <summary>
	/// Builds seven templates and writes each result into its matching out parameter. The
	/// parameters are filled in the order the templates are built.
	/// </summary>
	internal static unsafe void CreateRicambiWpfDocTemplates(CSMultiDocTemplate** RicambiWpfPreventivoDocTemplate, CSMultiDocTemplate** RicambiWpfConsuntivoDocTemplate, CSMultiDocTemplate** RicambiWpfRicevutaPreventivoDocTemplate, CSMultiDocTemplate** RicambiWpfRicevutaConsuntivoDocTemplate, CSMultiDocTemplate** RicambiWpfFatturaPreventivoDocTemplate, CSMultiDocTemplate** RicambiWpfFatturaConsuntivoDocTemplate, CSMultiDocTemplate** RicambiWpfPeriziaTemplate)
	{
		// Each template gets its own 176-byte block, and ConstructSMultiDocTemplate runs on it with a different resource
		// id. The flag is set only after ConstructSMultiDocTemplate returns, so if construction throws, the finally block
		// hands the raw block to DeleteAllocation and it is not leaked.
		CSMultiDocTemplate* preventivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool preventivoConstructed = false;
		try
		{
			// All seven templates use the same three runtime classes: the CLI view, the child
			// frame and the document. Only the numeric id passed to ConstructSMultiDocTemplate
			// differs.
			if (preventivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfPreventivoDocTemplate = (int)ConstructSMultiDocTemplate(preventivoTemplate, 153u, documentClass, frameClass, viewClass);
				preventivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfPreventivoDocTemplate = 0;
				// If the allocation returns null, the out parameter gets 0 and the flag is still
				// set, so the finally block has nothing to free.
				preventivoConstructed = true;
			}
		}
		finally
		{
			if (!preventivoConstructed)
			{
				// Reached only when ConstructSMultiDocTemplate threw after the allocation
				// succeeded. The raw block goes to DeleteAllocation through the unwind helper, and
				// the exception keeps propagating.
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)preventivoTemplate);
			}
		}
		CSMultiDocTemplate* consuntivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool consuntivoConstructed = false;
		try
		{
			if (consuntivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfConsuntivoDocTemplate = (int)ConstructSMultiDocTemplate(consuntivoTemplate, 156u, documentClass, frameClass, viewClass);
				consuntivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfConsuntivoDocTemplate = 0;
				consuntivoConstructed = true;
			}
		}
		finally
		{
			if (!consuntivoConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)consuntivoTemplate);
			}
		}
		// The remaining five blocks repeat the same allocate, construct and unwind-guard pattern,
		// each with its own flag, so a failure in one template leaves the earlier out parameters
		// as they were set.
		CSMultiDocTemplate* ricevutaPreventivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool ricevutaPreventivoConstructed = false;
		try
		{
			if (ricevutaPreventivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfRicevutaPreventivoDocTemplate = (int)ConstructSMultiDocTemplate(ricevutaPreventivoTemplate, 720u, documentClass, frameClass, viewClass);
				ricevutaPreventivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfRicevutaPreventivoDocTemplate = 0;
				ricevutaPreventivoConstructed = true;
			}
		}
		finally
		{
			if (!ricevutaPreventivoConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)ricevutaPreventivoTemplate);
			}
		}
		CSMultiDocTemplate* ricevutaConsuntivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool ricevutaConsuntivoConstructed = false;
		try
		{
			if (ricevutaConsuntivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfRicevutaConsuntivoDocTemplate = (int)ConstructSMultiDocTemplate(ricevutaConsuntivoTemplate, 719u, documentClass, frameClass, viewClass);
				ricevutaConsuntivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfRicevutaConsuntivoDocTemplate = 0;
				ricevutaConsuntivoConstructed = true;
			}
		}
		finally
		{
			if (!ricevutaConsuntivoConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)ricevutaConsuntivoTemplate);
			}
		}
		CSMultiDocTemplate* fatturaPreventivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool fatturaPreventivoConstructed = false;
		try
		{
			if (fatturaPreventivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfFatturaPreventivoDocTemplate = (int)ConstructSMultiDocTemplate(fatturaPreventivoTemplate, 718u, documentClass, frameClass, viewClass);
				fatturaPreventivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfFatturaPreventivoDocTemplate = 0;
				fatturaPreventivoConstructed = true;
			}
		}
		finally
		{
			if (!fatturaPreventivoConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)fatturaPreventivoTemplate);
			}
		}
		CSMultiDocTemplate* fatturaConsuntivoTemplate = (CSMultiDocTemplate*)@new(176u);
		bool fatturaConsuntivoConstructed = false;
		try
		{
			if (fatturaConsuntivoTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfFatturaConsuntivoDocTemplate = (int)ConstructSMultiDocTemplate(fatturaConsuntivoTemplate, 717u, documentClass, frameClass, viewClass);
				fatturaConsuntivoConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfFatturaConsuntivoDocTemplate = 0;
				fatturaConsuntivoConstructed = true;
			}
		}
		finally
		{
			if (!fatturaConsuntivoConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)fatturaConsuntivoTemplate);
			}
		}
		CSMultiDocTemplate* periziaTemplate = (CSMultiDocTemplate*)@new(176u);
		bool periziaConstructed = false;
		try
		{
			if (periziaTemplate != null)
			{
				CRuntimeClass* viewClass = DocRicambiWpfViewCLIRuntimeClass();
				CRuntimeClass* frameClass = DocRicambiChildFrmRuntimeClass();
				CRuntimeClass* documentClass = OltrePraDocRuntimeClass();
				*(int*)RicambiWpfPeriziaTemplate = (int)ConstructSMultiDocTemplate(periziaTemplate, 160u, documentClass, frameClass, viewClass);
				periziaConstructed = true;
			}
			else
			{
				*(int*)RicambiWpfPeriziaTemplate = 0;
				periziaConstructed = true;
			}
		}
		finally
		{
			if (!periziaConstructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)periziaTemplate);
			}
		}
	}

	/// <summary>
	/// The CLI view's base runtime class is the plain Ricambi WPF view class, not CView directly.
	/// </summary>
	internal static unsafe CRuntimeClass* GetViewCLIBaseRuntimeClass()
	{
		return DocRicambiWpfViewRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* DocRicambiWpfViewCLIGetMessageMap(CDocRicambiWpfViewCLI* self)
	{
		return DocRicambiWpfViewCLIMessageMap();
	}

	internal static unsafe int DocRicambiWpfViewCLIPreCreateWindow(CDocRicambiWpfViewCLI* self, tagCREATESTRUCTA* cs)
	{
		return CViewPreCreateWindow((CView*)self, cs);
	}

	internal static unsafe void DocRicambiWpfViewCLIOnDraw(CDocRicambiWpfViewCLI* self, CDC* pDC)
	{
	}

	/// <summary>
	/// Passes the document word at offset 128 to OltrePraDocGetTipoDoc and returns its signed byte
	/// result.
	/// </summary>
	internal static unsafe sbyte DocRicambiWpfViewCLIQueryDocument(CDocRicambiWpfViewCLI* self)
	{
		return OltrePraDocGetTipoDoc(*(int*)((nint)self + 128));
	}

	/// <summary>
	/// Converts pixels to 1/96-inch units using the screen DPI from a Graphics object created for a
	/// null window handle and disposed at the end. At 144 DPI, pX 300 gives 300 × 96 / 144 = 200.
	/// </summary>
	internal static unsafe void PixelsToDeeviceIndipendentUnits(int pX, int pY, double* X, double* Y)
	{
		using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
		*X = (double)pX * 96.0 / graphics.DpiX;
		*Y = (double)pY * 96.0 / graphics.DpiY;
	}

	internal static unsafe void DocRicambiWpfViewCLIOnTimer(CDocRicambiWpfViewCLI* self, uint nIDEvent)
	{
		// Only timer id 1 is handled; other ids are ignored. The timer is killed first so it fires
		// once, and then the whole client area is invalidated with erase.
		if (nIDEvent == 1u)
		{
			KillTimer(*(int*)((nint)self + 32), 1u);
			InvalidateRect(*(int*)((nint)self + 32), null, 1);
		}
	}

	/// <summary>
	/// The HwndSource handle sits at offset 196 of the view. Its RootVisual must be a RicambiView
	/// or the cast throws, and SaveSettings runs before the base destroy handler.
	/// </summary>
	internal static unsafe void DocRicambiWpfViewCLIOnDestroy(CDocRicambiWpfViewCLI* self)
	{
		((WandView.Views.RicambiView)GetRicambiHwndSource((RicambiHwndSourceHandle*)((nint)self + 196)).RootVisual).SaveSettings();
		DocRicambiWpfViewOnDestroy((CDocRicambiWpfView*)self);
	}

	[SecuritySafeCritical]
	internal static unsafe System.Windows.Interop.HwndSource GetRicambiHwndSource(RicambiHwndSourceHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (System.Windows.Interop.HwndSource)handle.Target;
	}

	/// <summary>
	/// Reads the handle exactly as GetRicambiHwndSource does and returns the same object.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe System.Windows.Interop.HwndSource ReadRicambiHwndSource(RicambiHwndSourceHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (System.Windows.Interop.HwndSource)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe RicambiHwndSourceHandle* SetRicambiHwndSource(RicambiHwndSourceHandle* self, System.Windows.Interop.HwndSource t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeRicambiHwndSourceHandle(RicambiHwndSourceHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe RicambiHwndSourceHandle* AllocRicambiHwndSourceHandle(RicambiHwndSourceHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// These view-model helpers follow the same Alloc, Set, Get and Free lifecycle as the window
	/// handle helpers, with the handle in the first word of the struct.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe WandView.ViewModels.RicambiWindowViewModel GetRicambiWindowViewModel(RicambiWindowViewModelHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (WandView.ViewModels.RicambiWindowViewModel)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe RicambiWindowViewModelHandle* SetRicambiWindowViewModel(RicambiWindowViewModelHandle* self, WandView.ViewModels.RicambiWindowViewModel t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeRicambiWindowViewModelHandle(RicambiWindowViewModelHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe RicambiWindowViewModelHandle* AllocRicambiWindowViewModelHandle(RicambiWindowViewModelHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, af.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, af.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// The head position is the word at offset 4 of the list. It is passed to StringListGetNext to
	/// walk the nodes.
	/// </summary>
	internal static unsafe __POSITION* StringListGetHeadPosition(CStringList* self)
	{
		return (__POSITION*)(*(int*)((nint)self + 4));
	}

	/// <summary>
	/// A null position throws through AfxThrowInvalidArgException. Otherwise the node's first word
	/// becomes the new position and the string 8 bytes into the node is returned, so a loop ends
	/// when the position read back is null.
	/// </summary>
	internal static unsafe ATL.CStringT* StringListGetNext(CStringList* self, __POSITION** rPosition)
	{
		CStringList.CNode* node = (CStringList.CNode*)(*(int*)rPosition);
		if (node == null)
		{
			AfxThrowInvalidArgException();
		}
		*(int*)rPosition = *(int*)node;
		return (ATL.CStringT*)((nint)node + 8);
	}

	internal static unsafe void RegisterStaticCleanup4()
	{
		_atexit_m((delegate*<void>)(&StaticCleanup4));
	}

	internal static unsafe void InitializeModuleState4()
	{
		InitializeNativeRuntime();
	}

	internal static unsafe int* MaxOf(int* _Left, int* _Right)
	{
		// Returns a pointer to the larger value, not a copy; when the values are equal, _Left is
		// returned.
		int* result = ((*_Left < *_Right) ? _Right : _Left);
		return result;
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, al.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, al.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void RegisterStaticCleanup5()
	{
		_atexit_m((delegate*<void>)(&StaticCleanup5));
	}

	internal static unsafe void InitializeModuleState5()
	{
		InitializeNativeRuntime();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, at.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, at.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void RegisterStaticCleanup6()
	{
		_atexit_m((delegate*<void>)(&StaticCleanup6));
	}

	internal static unsafe void InitializeModuleState6()
	{
		InitializeNativeRuntime();
	}

	/// <summary>
	/// The Dat setters in this group forward the managed value to the handle 4 bytes into their
	/// native wrapper.
	/// </summary>
	internal static unsafe void SetPositionItaly(NativeDatPositionItaly* self, Dat.PositionItaly value)
	{
		SetPositionItaly((PositionItalyHandle*)((nint)self + 4), value);
	}

	internal static unsafe void SetCalcResultItaly(NativeDatCalcResultItaly* self, Dat.calcResultItaly value)
	{
		SetCalcResultItaly((CalcResultItalyHandle*)((nint)self + 4), value);
	}

	/// <summary>
	/// Each ClearVectorPointers overload zeroes the first two words and returns self, leaving the
	/// vector with no storage.
	/// </summary>
	internal static unsafe std.cat* ClearVectorPointers(std.cat* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cau* ClearVectorPointers(std.cau* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SetRepairCalculation(NativeDatRepairCalculation* self, Dat.RepairCalculation value)
	{
		SetRepairCalculation((RepairCalculationHandle*)((nint)self + 4), value);
	}

	internal static unsafe std.caw* ClearVectorPointers(std.caw* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cax* ClearVectorPointers(std.cax* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SetVehicleDataItaly(NativeDatVehicleDataItaly* self, Dat.VehicleDataItaly vehicleDataItaly)
	{
		SetVehicleDataItaly((VehicleDataItalyHandle*)((nint)self + 4), vehicleDataItaly);
	}

	internal static unsafe void SetRegistrationData(NativeDatRegistrationData* self, Dat.RegistrationData value)
	{
		SetRegistrationData((RegistrationDataHandle*)((nint)self + 4), value);
	}

	internal static unsafe void SetVehicle(NativeDatVehicle* self, Dat.Vehicle vehicle)
	{
		SetVehicle((VehicleHandle*)((nint)self + 4), vehicle);
	}

	internal static unsafe std.caz* ClearVectorPointers(std.caz* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cba* ClearVectorPointers(std.cba* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbc* ClearVectorPointers(std.cbc* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbd* ClearVectorPointers(std.cbd* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SetDossier(NativeDatDossier* self, Dat.Dossier value)
	{
		SetDossier((DossierHandle*)((nint)self + 4), value);
	}

	internal static unsafe std.cbf* ClearVectorPointers(std.cbf* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbg* ClearVectorPointers(std.cbg* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbi* ClearVectorPointers(std.cbi* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbj* ClearVectorPointers(std.cbj* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SetContractResult(NativeDatGetContractResponseContractResult* self, Dat.getContractResponseContractResult value)
	{
		SetContractResult((ContractResultHandle*)((nint)self + 4), value);
	}

	internal static unsafe std.cbl* ClearVectorPointers(std.cbl* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbm* ClearVectorPointers(std.cbm* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbo* ClearVectorPointers(std.cbo* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe std.cbp* ClearVectorPointers(std.cbp* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// The buffer word at offset 4 is passed to _Decref only when it is non-zero, so an empty
	/// vector is left untouched.
	/// </summary>
	internal static unsafe void FreeVectorBuffer(std.cbr* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			_Decref(buffer);
		}
	}

	internal static unsafe void FreeVectorBuffer(std.cbq* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			_Decref(buffer);
		}
	}

	internal static unsafe void FreeVectorBuffer(std.cbo* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			_Decref(buffer);
		}
	}

	internal static unsafe void FreeVectorBuffer(std.cbn* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			_Decref(buffer);
		}
	}

	/// <summary>
	/// Same GCHandle lifecycle as the other handle helpers: allocate with no target, set the
	/// client, read it back by cast, and free and zero the word.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Dat.VehicleRepairServiceClient GetVehicleRepairServiceClient(VehicleRepairServiceClientHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (Dat.VehicleRepairServiceClient)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe VehicleRepairServiceClientHandle* SetVehicleRepairServiceClient(VehicleRepairServiceClientHandle* self, Dat.VehicleRepairServiceClient t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeVehicleRepairServiceClientHandle(VehicleRepairServiceClientHandle* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe VehicleRepairServiceClientHandle* AllocVehicleRepairServiceClientHandle(VehicleRepairServiceClientHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal static unsafe void FreeVectorBuffer(std.cbl* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			_Decref(buffer);
		}
	}

	/// <summary>
	/// Elements are 8 bytes each, starting at the address in the first word; _Pos 3 gives base +
	/// 24. The caller must keep _Pos within the stored elements, since no size is checked here.
	/// </summary>
	internal static unsafe std.cbt* ChangeHistoryElementAt(std.cbk* self, uint _Pos)
	{
		return (std.cbt*)((int)(_Pos * 8u) + *(int*)self);
	}

	/// <summary>
	/// Destruction is done entirely by ChangeHistoryTidy.
	/// </summary>
	internal static unsafe void ChangeHistoryDestroy(std.cbk* self)
	{
		ChangeHistoryTidy(self);
	}
}
