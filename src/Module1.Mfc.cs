internal partial class Module1
{
    private const uint WM_CREATE = 0x0001U;
    private const uint WM_DESTROY = 0x0002U;
    private const uint WM_TIMER = 0x0113U;

    private static int classDocRicambiWpfView;
    private static int classDocRicambiWpfViewCLI;
    private static int classDocRicambiChildFrm;
    private static int classOltrePraDoc;
    private static int mapDocRicambiWpfView;
    private static int mapDocRicambiWpfViewCLI;
    private static int mapDocRicambiChildFrm;

    internal static unsafe CRuntimeClass* hsi()
    {
        return RuntimeClassOnce(ref classDocRicambiWpfView, "CDocRicambiWpfView", sizeof(CDocRicambiWpfView), null, GetViewBaseRuntimeClass());
    }

    internal static unsafe AFX_MSGMAP* hsl()
    {
        return MessageMapOnce(ref mapDocRicambiWpfView, CViewMessageMap(),
            (WM_CREATE, (nint)(delegate*<CDocRicambiWpfView*, tagCREATESTRUCTA*, int>)&DocRicambiWpfViewOnCreate),
            (WM_DESTROY, (nint)(delegate*<CDocRicambiWpfView*, void>)&DocRicambiWpfViewOnDestroy));
    }

    internal static unsafe CRuntimeClass* hvj()
    {
        return RuntimeClassOnce(ref classDocRicambiWpfViewCLI, "CDocRicambiWpfViewCLI", sizeof(CDocRicambiWpfViewCLI), null, GetViewCLIBaseRuntimeClass());
    }

    internal static unsafe AFX_MSGMAP* hvm()
    {
        return MessageMapOnce(ref mapDocRicambiWpfViewCLI, hsl(),
            (WM_TIMER, (nint)(delegate*<CDocRicambiWpfViewCLI*, uint, void>)&DocRicambiWpfViewCLIOnTimer),
            (WM_DESTROY, (nint)(delegate*<CDocRicambiWpfViewCLI*, void>)&DocRicambiWpfViewCLIOnDestroy));
    }

    internal static unsafe CRuntimeClass* jhf()
    {
        return RuntimeClassOnce(ref classDocRicambiChildFrm, "CDocRicambiChildFrm", sizeof(CDocRicambiChildFrm), &jhd, jhe());
    }

    internal static unsafe AFX_MSGMAP* jhl()
    {
        return MessageMapOnce(ref mapDocRicambiChildFrm, CMDIChildWndMessageMap());
    }

    /// <summary>
    /// The frame base, the status bar at 720 and both view slots start empty.
    /// </summary>
    internal static unsafe CDocRicambiChildFrm* jhh(CDocRicambiChildFrm* self)
    {
        jiw((byte*)self, (byte*)self + sizeof(CDocRicambiChildFrm));
        return self;
    }

    internal static unsafe void hrk(void* frame)
    {
        delete(frame, (uint)sizeof(CDocRicambiChildFrm));
    }

    internal static unsafe void lkg(CMultiStatusToolBar* self, int nPane, int iTipoCalcolo)
    {
        self->m_TipoCalcolo[nPane] = iTipoCalcolo;
    }

    internal static unsafe CRuntimeClass* lij()
    {
        return RuntimeClassOnce(ref classOltrePraDoc, "COltrePraDoc", sizeof(COltrePraDoc), null, null);
    }

    internal static unsafe sbyte lil(int pDoc)
    {
        return ((COltrePraDoc*)pDoc)->m_cTipoDoc;
    }

    internal static unsafe CSMultiDocTemplate* lhz(CSMultiDocTemplate* self, uint nIDResource, CRuntimeClass* pDocClass, CRuntimeClass* pFrameClass, CRuntimeClass* pViewClass)
    {
        ConstructMultiDocTemplate((CMultiDocTemplate*)self, nIDResource, pDocClass, pFrameClass, pViewClass);
        return self;
    }
}
