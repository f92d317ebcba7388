internal partial class Module1
{
    private const uint WM_CREATE = 0x0001U;
    private const uint WM_DESTROY = 0x0002U;
    private const uint WM_TIMER = 0x0113U;
    /// <summary>
    /// Together with WS_VISIBLE this gives 0x50000000, the style of the hosted WPF child window.
    /// </summary>
    private const int WS_CHILD = 0x40000000;
    private const int WS_VISIBLE = 0x10000000;

    /// <summary>
    /// Each field is passed by reference to RuntimeClassOnce or MessageMapOnce as the cache slot
    /// for one runtime class or message map.
    /// </summary>
    private static int classDocRicambiWpfView;
    private static int classDocRicambiWpfViewCLI;
    private static int classDocRicambiChildFrm;
    private static int classOltrePraDoc;
    private static int mapDocRicambiWpfView;
    private static int mapDocRicambiWpfViewCLI;
    private static int mapDocRicambiChildFrm;

    internal static unsafe CRuntimeClass* DocRicambiWpfViewRuntimeClass()
    {
        // No creation function is given, so only the CLI subclass below can be created through its
        // runtime class.
        return RuntimeClassOnce(ref classDocRicambiWpfView, "CDocRicambiWpfView", sizeof(CDocRicambiWpfView), null, GetViewBaseRuntimeClass());
    }

    internal static unsafe AFX_MSGMAP* DocRicambiWpfViewMessageMap()
    {
        return MessageMapOnce(ref mapDocRicambiWpfView, CViewMessageMap(),
            (WM_CREATE, (nint)(delegate*<CDocRicambiWpfView*, tagCREATESTRUCTA*, int>)&DocRicambiWpfViewOnCreate),
            (WM_DESTROY, (nint)(delegate*<CDocRicambiWpfView*, void>)&DocRicambiWpfViewOnDestroy));
    }

    internal static unsafe CRuntimeClass* DocRicambiWpfViewCLIRuntimeClass()
    {
        return RuntimeClassOnce(ref classDocRicambiWpfViewCLI, "CDocRicambiWpfViewCLI", sizeof(CDocRicambiWpfViewCLI), &CreateDocRicambiWpfViewCLI, GetViewCLIBaseRuntimeClass());
    }

    internal static unsafe AFX_MSGMAP* DocRicambiWpfViewCLIMessageMap()
    {
        // Chains to the base view's map and gives its own WM_CREATE and WM_DESTROY handlers, plus
        // one for WM_TIMER; the CLI create handler calls the base one itself.
        return MessageMapOnce(ref mapDocRicambiWpfViewCLI, DocRicambiWpfViewMessageMap(),
            (WM_CREATE, (nint)(delegate*<CDocRicambiWpfViewCLI*, tagCREATESTRUCTA*, int>)&DocRicambiWpfViewCLIOnCreate),
            (WM_TIMER, (nint)(delegate*<CDocRicambiWpfViewCLI*, uint, void>)&DocRicambiWpfViewCLIOnTimer),
            (WM_DESTROY, (nint)(delegate*<CDocRicambiWpfViewCLI*, void>)&DocRicambiWpfViewCLIOnDestroy));
    }

    internal static unsafe CRuntimeClass* DocRicambiChildFrmRuntimeClass()
    {
        return RuntimeClassOnce(ref classDocRicambiChildFrm, "CDocRicambiChildFrm", sizeof(CDocRicambiChildFrm), &CreateDocRicambiChildFrm, GetChildFrmBaseRuntimeClass());
    }

    internal static unsafe AFX_MSGMAP* DocRicambiChildFrmMessageMap()
    {
        // The frame adds no entries of its own to the MDI child map.
        return MessageMapOnce(ref mapDocRicambiChildFrm, CMDIChildWndMessageMap());
    }

    /// <summary>
    /// The frame base, the status bar at 720 and both view slots start empty.
    /// </summary>
    internal static unsafe CDocRicambiChildFrm* ConstructDocRicambiChildFrm(CDocRicambiChildFrm* self)
    {
        // No base constructor runs; zeroed bytes are the frame's whole starting state.
        ZeroBytes((byte*)self, (byte*)self + sizeof(CDocRicambiChildFrm));
        return self;
    }

    internal static unsafe void DeleteDocRicambiChildFrm(void* frame)
    {
        delete(frame, (uint)sizeof(CDocRicambiChildFrm));
    }

    /// <summary>
    /// Allocates a CLI view and constructs it, as CreateDocRicambiChildFrm does the frame; a failed construction frees
    /// the block.
    /// </summary>
    internal static unsafe CObject* CreateDocRicambiWpfViewCLI()
    {
        CDocRicambiWpfViewCLI* view = (CDocRicambiWpfViewCLI*)@new((uint)sizeof(CDocRicambiWpfViewCLI));
        bool constructed = false;
        CDocRicambiWpfViewCLI* result;
        try
        {
            // constructed is set only once construction returns normally, so the finally block
            // frees the allocation only when the constructor throws, and the exception then
            // continues.
            result = view != null ? ConstructDocRicambiWpfViewCLI(view) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)view);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// The view part starts empty; the HwndSource and the view model get their handles at 196 and 200.
    /// </summary>
    internal static unsafe CDocRicambiWpfViewCLI* ConstructDocRicambiWpfViewCLI(CDocRicambiWpfViewCLI* self)
    {
        // Only the base view's bytes are zeroed; the handle slots at 196 and 200 are then filled
        // by the two Alloc calls.
        ZeroBytes((byte*)self, (byte*)self + sizeof(CDocRicambiWpfView));
        AllocRicambiHwndSourceHandle((RicambiHwndSourceHandle*)((nint)self + 196));
        AllocRicambiWindowViewModelHandle((RicambiWindowViewModelHandle*)((nint)self + 200));
        return self;
    }

    internal static unsafe void DeleteDocRicambiWpfViewCLI(CDocRicambiWpfViewCLI* self)
    {
        // Handles are freed in the reverse order of their allocation, before the view's block
        // itself.
        FreeRicambiWindowViewModelHandle((RicambiWindowViewModelHandle*)((nint)self + 200));
        FreeRicambiHwndSourceHandle((RicambiHwndSourceHandle*)((nint)self + 196));
        delete(self, (uint)sizeof(CDocRicambiWpfViewCLI));
    }

    /// <summary>
    /// Once the view is created, a RicambiView with a new view model fills its client area.
    /// </summary>
    internal static unsafe int DocRicambiWpfViewCLIOnCreate(CDocRicambiWpfViewCLI* self, tagCREATESTRUCTA* lpCreateStruct)
    {
        // -1 from the base handler aborts window creation, so no WPF content is built.
        if (DocRicambiWpfViewOnCreate((CDocRicambiWpfView*)self, lpCreateStruct) == -1)
        {
            return -1;
        }
        WandView.ViewModels.RicambiWindowViewModel viewModel = new WandView.ViewModels.RicambiWindowViewModel();
        // The view model is stored at 200 before the HwndSource is built, and the source is given
        // the same instance.
        SetRicambiWindowViewModel((RicambiWindowViewModelHandle*)((nint)self + 200), viewModel);
        CreateRicambiHwndSource(self, viewModel);
        return 0;
    }

    /// <summary>
    /// The create handler's lines that name WPF types, which do not load under Mono.
    /// </summary>
    internal static unsafe void CreateRicambiHwndSource(CDocRicambiWpfViewCLI* self, WandView.ViewModels.RicambiWindowViewModel viewModel)
    {
        tagRECT client;
        GetWindowClientRect((CWnd*)self, &client);
        // The WPF window takes the view's full client size: a client rectangle of 0,0,800,600
        // gives 800 by 600.
        System.Windows.Interop.HwndSourceParameters parameters = new System.Windows.Interop.HwndSourceParameters("RicambiView", client.right - client.left, client.bottom - client.top);
        parameters.SetPosition(0, 0);
        // The value at offset 32 of the view is used as the parent window handle.
        parameters.ParentWindow = new System.IntPtr(*(int*)((nint)self + 32));
        parameters.WindowStyle = WS_CHILD | WS_VISIBLE;
        System.Windows.Interop.HwndSource source = new System.Windows.Interop.HwndSource(parameters);
        // The view model becomes the RicambiView's DataContext; the HwndSource is kept at 196 so
        // it stays reachable from the view.
        source.RootVisual = new WandView.Views.RicambiView { DataContext = viewModel };
        SetRicambiHwndSource((RicambiHwndSourceHandle*)((nint)self + 196), source);
    }

    internal static unsafe void MultiStatusToolBarSetTipoCalcolo(CMultiStatusToolBar* self, int nPane, int iTipoCalcolo)
    {
        // nPane indexes m_TipoCalcolo directly, so the caller must pass a valid pane index.
        self->m_TipoCalcolo[nPane] = iTipoCalcolo;
    }

    internal static unsafe CRuntimeClass* OltrePraDocRuntimeClass()
    {
        // Neither a creation function nor a base class is given.
        return RuntimeClassOnce(ref classOltrePraDoc, "COltrePraDoc", sizeof(COltrePraDoc), null, null);
    }

    internal static unsafe sbyte OltrePraDocGetTipoDoc(int pDoc)
    {
        // pDoc holds the document's address as a 4-byte int.
        return ((COltrePraDoc*)pDoc)->m_cTipoDoc;
    }

    internal static unsafe CSMultiDocTemplate* ConstructSMultiDocTemplate(CSMultiDocTemplate* self, uint nIDResource, CRuntimeClass* pDocClass, CRuntimeClass* pFrameClass, CRuntimeClass* pViewClass)
    {
        // Construction is the base template's alone, with the same resource ID and document, frame
        // and view classes.
        ConstructMultiDocTemplate((CMultiDocTemplate*)self, nIDResource, pDocClass, pFrameClass, pViewClass);
        return self;
    }
}
