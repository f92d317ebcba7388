/*
 * Checks the document templates, runtime classes and message maps for the Ricambi WPF views and
 * child frame, then drives the created objects through create, timer, view-switch and delete
 * calls. Objects are zeroed Native blocks or come from a runtime class's m_pfnCreateObject. Window
 * state is read back from Module1.windows by the handle stored at offset 32.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class RicambiTests
{
    /// <summary>
    /// Reads the class name as an ANSI C string.
    /// </summary>
    private static string Name(CRuntimeClass* runtimeClass) => Marshal.PtrToStringAnsi((System.IntPtr)runtimeClass->m_lpszClassName);

    /// <summary>
    /// Searches a map's entries up to the zero-message terminator, then each base map in turn, so a
    /// derived entry wins; it returns 0 when no map in the chain handles the message.
    /// </summary>
    private static nint Handler(AFX_MSGMAP* map, uint message)
    {
        for (; map != null; map = map->pBaseMap)
        {
            for (AFX_MSGMAP_ENTRY* entry = map->lpEntries; entry->nMessage != 0; entry++)
            {
                if (entry->nMessage == message)
                {
                    return entry->pfn;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the address of the index-th 4-byte pointer slot.
    /// </summary>
    private static CSMultiDocTemplate** Slot(CSMultiDocTemplate** slots, int index) => (CSMultiDocTemplate**)((nint)slots + index * 4);

    [Fact]
    public void SevenTemplatesWithTheirClasses()
    {
        CSMultiDocTemplate** slots = (CSMultiDocTemplate**)Native.Alloc(32);
        // A marker word after the seven slots shows that creating the templates writes no further
        // than slot 6.
        Native.SetSlot(slots, 28, (void*)0x5A5A5A5A);
        Module1.CreateRicambiWpfDocTemplates(Slot(slots, 0), Slot(slots, 1), Slot(slots, 2), Slot(slots, 3), Slot(slots, 4), Slot(slots, 5), Slot(slots, 6));
        Assert.Equal(0x5A5A5A5A, Native.Slot(slots, 28));
        // These are the expected m_nIDResource values, in slot order.
        uint[] resourceIds = { 153, 156, 720, 719, 718, 717, 160 };
        for (int index = 0; index < resourceIds.Length; index++)
        {
            CMultiDocTemplate* template = (CMultiDocTemplate*)Native.Slot(slots, index * 4);
            Assert.Equal(resourceIds[index], template->m_nIDResource);
            Assert.Equal("COltrePraDoc", Name(template->m_pDocClass));
            Assert.Equal("CDocRicambiChildFrm", Name(template->m_pFrameClass));
            Assert.Equal("CDocRicambiWpfViewCLI", Name(template->m_pViewClass));
        }
        // In the template in slot 6, the view class derives from CDocRicambiWpfView, which derives
        // from CView, and its object size is 204 bytes.
        CMultiDocTemplate* perizia = (CMultiDocTemplate*)Native.Slot(slots, 24);
        CRuntimeClass* view = perizia->m_pViewClass;
        Assert.Equal("CDocRicambiWpfView", Name(view->m_pBaseClass));
        Assert.True(view->m_pBaseClass->m_pBaseClass == Module1.CViewRuntimeClass());
        Assert.True(perizia->m_pFrameClass->m_pBaseClass == Module1.CMDIChildWndRuntimeClass());
        Assert.Equal(204, view->m_nObjectSize);
    }

    [Fact]
    public void ViewMessageMapsRouteToTheirHandlers()
    {
        AFX_MSGMAP* cli = Module1.DocRicambiWpfViewCLIGetMessageMap(null);
        // Messages 0x0001, 0x0002 and 0x0113 are WM_CREATE, WM_DESTROY and WM_TIMER.
        Assert.Equal((nint)(delegate*<CDocRicambiWpfViewCLI*, tagCREATESTRUCTA*, int>)&Module1.DocRicambiWpfViewCLIOnCreate, Handler(cli, 0x0001));
        Assert.Equal((nint)(delegate*<CDocRicambiWpfViewCLI*, void>)&Module1.DocRicambiWpfViewCLIOnDestroy, Handler(cli, 0x0002));
        Assert.Equal((nint)(delegate*<CDocRicambiWpfViewCLI*, uint, void>)&Module1.DocRicambiWpfViewCLIOnTimer, Handler(cli, 0x0113));
        AFX_MSGMAP* view = Module1.DocRicambiWpfViewGetMessageMap(null);
        Assert.Equal((nint)(delegate*<CDocRicambiWpfView*, void>)&Module1.DocRicambiWpfViewOnDestroy, Handler(view, 0x0002));
        Assert.Equal((nint)(delegate*<CDocRicambiWpfView*, tagCREATESTRUCTA*, int>)&Module1.DocRicambiWpfViewOnCreate, Handler(view, 0x0001));
        // The base view's map chain has no WM_TIMER entry, so the search returns 0.
        Assert.Equal(0, Handler(view, 0x0113));
        // The child frame's map falls back to CMDIChildWnd's map.
        Assert.True(Module1.DocRicambiChildFrmGetMessageMap(null)->pBaseMap == Module1.CMDIChildWndMessageMap());
    }

    [Fact]
    public void CreatedViewJoinsItsDocumentAndAViewWithoutWindowFails()
    {
        // Only m_cTipoDoc is set; QueryDocument later reads it back through the attached document.
        COltrePraDoc* document = (COltrePraDoc*)Native.Alloc(8);
        document->m_cTipoDoc = (sbyte)'F';
        CCreateContext* context = (CCreateContext*)Native.Alloc(4);
        context->m_pCurrentDoc = (CDocument*)document;
        // OnCreate finds the document through lpCreateParams and its m_pCurrentDoc.
        tagCREATESTRUCTA* cs = (tagCREATESTRUCTA*)Native.Alloc(48);
        cs->lpCreateParams = context;
        CDocRicambiWpfViewCLI* view = (CDocRicambiWpfViewCLI*)Native.WindowObject(204);

        Assert.Equal(1, Module1.DocRicambiWpfViewCLIPreCreateWindow(view, cs));
        // The base class's OnCreate runs on the CLI view; with a window, it succeeds and attaches
        // the document.
        Assert.Equal(0, Module1.DocRicambiWpfViewOnCreate((CDocRicambiWpfView*)view, cs));
        Assert.True(Module1.DocRicambiWpfViewCLIGetDocument(view) == document);
        Assert.Equal((sbyte)'F', Module1.DocRicambiWpfViewCLIQueryDocument(view));

        // A zeroed view has no window handle at offset 32, so OnCreate fails with −1 and attaches
        // nothing.
        CDocRicambiWpfView* windowless = (CDocRicambiWpfView*)Native.Alloc(196);
        Assert.Equal(-1, Module1.DocRicambiWpfViewOnCreate(windowless, cs));
        Assert.True(Module1.DocRicambiWpfViewGetDocument(windowless) == null);
    }

    [Fact]
    public void TemplateCreatesTheViewWithItsHandlesAndDeletesIt()
    {
        CSMultiDocTemplate** slots = (CSMultiDocTemplate**)Native.Alloc(28);
        Module1.CreateRicambiWpfDocTemplates(Slot(slots, 0), Slot(slots, 1), Slot(slots, 2), Slot(slots, 3), Slot(slots, 4), Slot(slots, 5), Slot(slots, 6));
        // m_pfnCreateObject returns a heap view whose word 196 holds a nonzero handle and whose
        // word 200 holds a GCHandle with a null target.
        CDocRicambiWpfViewCLI* view = (CDocRicambiWpfViewCLI*)((CMultiDocTemplate*)Native.Slot(slots, 0))->m_pViewClass->m_pfnCreateObject();
        Assert.True(Module1.IsHeapBlockInUse(view));
        Assert.Equal(0, Native.Slot(view, 128));
        int viewModelHandle = Native.Slot(view, 200);
        Assert.NotEqual(0, Native.Slot(view, 196));
        Assert.Null(GCHandle.FromIntPtr((System.IntPtr)viewModelHandle).Target);

        // Without a window the create fails before any view model or WPF view is made.
        Assert.Equal(-1, Module1.DocRicambiWpfViewCLIOnCreate(view, (tagCREATESTRUCTA*)Native.Alloc(48)));
        Assert.Null(GCHandle.FromIntPtr((System.IntPtr)viewModelHandle).Target);

        Module1.DeleteDocRicambiWpfViewCLI(view);
        // Deleting zeroes both handle words and frees the view block.
        Assert.Equal((0, 0), (Native.Slot(view, 196), Native.Slot(view, 200)));
        Assert.False(Module1.IsHeapBlockInUse(view));
    }

    [Fact]
    public void TimerOneRepaintsOnceAndOtherTimersAreIgnored()
    {
        CDocRicambiWpfViewCLI* view = (CDocRicambiWpfViewCLI*)Native.WindowObject(204);
        int window = Native.Slot(view, 32);
        // Two timers run on the view's window before either one fires.
        Module1.SetTimer(window, 1U, 500U);
        Module1.SetTimer(window, 2U, 500U);
        // Timer 2 is ignored: there is no repaint, and both timers stay.
        Module1.DocRicambiWpfViewCLIOnTimer(view, 2U);
        Assert.False(Module1.windows[window].Invalidated);
        Assert.Equal(new uint[] { 1, 2 }, Module1.windows[window].Timers);
        // Timer 1 invalidates the window and kills timer 1, so it repaints only once.
        Module1.DocRicambiWpfViewCLIOnTimer(view, 1U);
        Assert.True(Module1.windows[window].Invalidated);
        Assert.Equal(new uint[] { 2 }, Module1.windows[window].Timers);
    }

    [Fact]
    public void ChildFrameIsCreatedEmptyAndSetsItsCalculationType()
    {
        CDocRicambiChildFrm* frame = (CDocRicambiChildFrm*)Module1.DocRicambiChildFrmRuntimeClass()->m_pfnCreateObject();
        Assert.True(Module1.IsHeapBlockInUse(frame));
        // The toolbar starts at offset 720 and the frame's two view slots are at 1176 and 1180;
        // all the checked words start at zero.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Native.Slot(frame, 720 + 36), Native.Slot(frame, 1176), Native.Slot(frame, 1180) });
        // SetTipoCalcolo writes the value into the toolbar's first m_TipoCalcolo entry.
        Module1.DocRicambiChildFrmSetTipoCalcolo(frame, 2);
        Assert.Equal(2, ((CMultiStatusToolBar*)((nint)frame + 720))->m_TipoCalcolo[0]);
        Module1.DeleteDocRicambiChildFrm(frame);
        Assert.False(Module1.IsHeapBlockInUse(frame));
    }

    [Fact]
    public void ChildFrameSwitchesBetweenItsTwoViews()
    {
        CDocRicambiChildFrm* frame = (CDocRicambiChildFrm*)Module1.CreateDocRicambiChildFrm();
        void* first = Native.WindowObject(204);
        void* second = Native.WindowObject(204);
        // These are the two views the frame switches between; first starts active.
        Native.SetSlot(frame, 1176, first);
        Native.SetSlot(frame, 1180, second);
        Module1.CFrameWndSetActiveView((CFrameWnd*)frame, (int)first, 1);

        // Switching activates the other slot's view, hides the previously active one and shows the
        // new one.
        Module1.DocRicambiChildFrmSwitchView(frame);
        Assert.True(Module1.CFrameWndGetActiveView((CFrameWnd*)frame) == second);
        Assert.Equal((false, true), (Module1.windows[Native.Slot(first, 32)].Visible, Module1.windows[Native.Slot(second, 32)].Visible));
        Module1.DocRicambiChildFrmSwitchView(frame);
        Assert.True(Module1.CFrameWndGetActiveView((CFrameWnd*)frame) == first);
        Assert.Equal((true, false), (Module1.windows[Native.Slot(first, 32)].Visible, Module1.windows[Native.Slot(second, 32)].Visible));

        // With the first slot empty, switching leaves second active, since there is no other view
        // to show.
        Native.SetSlot(frame, 1176, null);
        Module1.CFrameWndSetActiveView((CFrameWnd*)frame, (int)second, 1);
        Module1.DocRicambiChildFrmSwitchView(frame);
        Assert.True(Module1.CFrameWndGetActiveView((CFrameWnd*)frame) == second);
    }
}
