// Stand-in for MFC and ATL: the classes the module names, in a layout of this stand-in's own with
// 4-byte pointer slots, and the few framework members it calls (module state, runtime classes,
// message maps, view creation, frame activation, the multi-document template, CString).
using System;
using System.Runtime.InteropServices;
using System.Text;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CObject { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CWnd { }

[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct CView { }

internal struct CDocument { }

internal struct CWinApp { }

internal struct CDC { }

internal struct CArchive { }

internal struct CDumpContext { }

internal struct CDataExchange { }

internal struct __POSITION { }

internal struct type_info { }

/// <summary>
/// A frame window: its window handle at 32 as in every CWnd, its active view at 36.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe struct CFrameWnd
{
    [FieldOffset(36)]
    private int viewActive;

    internal CView* m_pViewActive { get => (CView*)viewActive; set => viewActive = (int)value; }
}

[StructLayout(LayoutKind.Sequential, Size = 720)]
internal struct CMDIChildWnd { }

/// <summary>
/// The word at 4 is the running application.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AFX_MODULE_STATE { }

internal unsafe struct CRuntimeClass
{
    private int className;
    internal int m_nObjectSize;
    private int baseClass;
    private nint createObject;

    internal delegate*<CObject*> m_pfnCreateObject { get => (delegate*<CObject*>)createObject; set => createObject = (nint)value; }

    internal sbyte* m_lpszClassName { get => (sbyte*)className; set => className = (int)value; }

    internal CRuntimeClass* m_pBaseClass { get => (CRuntimeClass*)baseClass; set => baseClass = (int)value; }
}

/// <summary>
/// A message map: the base class's map and the entries, which end with a zero message.
/// </summary>
internal unsafe struct AFX_MSGMAP
{
    private int baseMap;
    private int entries;

    internal AFX_MSGMAP* pBaseMap { get => (AFX_MSGMAP*)baseMap; set => baseMap = (int)value; }

    internal AFX_MSGMAP_ENTRY* lpEntries { get => (AFX_MSGMAP_ENTRY*)entries; set => entries = (int)value; }
}

internal struct AFX_MSGMAP_ENTRY
{
    internal uint nMessage;
    internal nint pfn;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CStringList
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CNode { }
}

internal struct tagRECT
{
    internal int left;
    internal int top;
    internal int right;
    internal int bottom;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CRect { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CSize { }

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct tagCREATESTRUCTA
{
    private int createParams;

    internal void* lpCreateParams { get => (void*)createParams; set => createParams = (int)value; }
}

/// <summary>
/// What a view's creation is told: here only the document it belongs to.
/// </summary>
internal unsafe struct CCreateContext
{
    private int currentDoc;

    internal CDocument* m_pCurrentDoc { get => (CDocument*)currentDoc; set => currentDoc = (int)value; }
}

internal unsafe struct CMultiDocTemplate
{
    internal uint m_nIDResource;
    private int docClass;
    private int frameClass;
    private int viewClass;

    internal CRuntimeClass* m_pDocClass { get => (CRuntimeClass*)docClass; set => docClass = (int)value; }

    internal CRuntimeClass* m_pFrameClass { get => (CRuntimeClass*)frameClass; set => frameClass = (int)value; }

    internal CRuntimeClass* m_pViewClass { get => (CRuntimeClass*)viewClass; set => viewClass = (int)value; }
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct COleDateTime
    {
        internal enum DateTimeStatus { }
    }

    /// <summary>
    /// A CString: its character pointer at 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CStringT { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CSimpleStringT { }
}

internal partial class Module1
{
    private static int moduleState;
    private static int classCView;
    private static int classCMDIChildWnd;
    private static int mapCView;
    private static int mapCMDIChildWnd;

    internal static unsafe AFX_MODULE_STATE* AfxGetModuleState()
    {
        lock (heapLock)
        {
            if (moduleState == 0)
            {
                moduleState = (int)@new((uint)sizeof(AFX_MODULE_STATE));
                *(long*)moduleState = 0;
            }
            return (AFX_MODULE_STATE*)moduleState;
        }
    }

    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException("invalid argument");
    }

    /// <summary>
    /// Builds a runtime class in native memory the first time its slot is asked for, as MFC's
    /// IMPLEMENT_DYNAMIC / IMPLEMENT_DYNCREATE declare one per class.
    /// </summary>
    internal static unsafe CRuntimeClass* RuntimeClassOnce(ref int slot, string className, int objectSize, delegate*<CObject*> creator, CRuntimeClass* baseClass)
    {
        lock (heapLock)
        {
            if (slot == 0)
            {
                CRuntimeClass* runtimeClass = (CRuntimeClass*)@new((uint)sizeof(CRuntimeClass));
                byte[] name = Encoding.ASCII.GetBytes(className);
                sbyte* chars = (sbyte*)@new((uint)name.Length + 1);
                Marshal.Copy(name, 0, (IntPtr)chars, name.Length);
                chars[name.Length] = 0;
                runtimeClass->m_lpszClassName = chars;
                runtimeClass->m_nObjectSize = objectSize;
                runtimeClass->m_pfnCreateObject = creator;
                runtimeClass->m_pBaseClass = baseClass;
                slot = (int)runtimeClass;
            }
            return (CRuntimeClass*)slot;
        }
    }

    /// <summary>
    /// Builds a message map in native memory the first time its slot is asked for, as MFC's
    /// BEGIN_MESSAGE_MAP / END_MESSAGE_MAP declare one per class.
    /// </summary>
    internal static unsafe AFX_MSGMAP* MessageMapOnce(ref int slot, AFX_MSGMAP* baseMap, params (uint message, nint handler)[] handlers)
    {
        lock (heapLock)
        {
            if (slot == 0)
            {
                AFX_MSGMAP_ENTRY* entries = (AFX_MSGMAP_ENTRY*)@new((uint)(sizeof(AFX_MSGMAP_ENTRY) * (handlers.Length + 1)));
                for (int index = 0; index < handlers.Length; index++)
                {
                    entries[index].nMessage = handlers[index].message;
                    entries[index].pfn = handlers[index].handler;
                }
                entries[handlers.Length] = default(AFX_MSGMAP_ENTRY);
                AFX_MSGMAP* map = (AFX_MSGMAP*)@new((uint)sizeof(AFX_MSGMAP));
                map->pBaseMap = baseMap;
                map->lpEntries = entries;
                slot = (int)map;
            }
            return (AFX_MSGMAP*)slot;
        }
    }

    internal static unsafe CRuntimeClass* CViewRuntimeClass()
    {
        return RuntimeClassOnce(ref classCView, "CView", sizeof(CView), null, null);
    }

    internal static unsafe CRuntimeClass* CMDIChildWndRuntimeClass()
    {
        return RuntimeClassOnce(ref classCMDIChildWnd, "CMDIChildWnd", sizeof(CMDIChildWnd), null, null);
    }

    internal static unsafe AFX_MSGMAP* CViewMessageMap()
    {
        return MessageMapOnce(ref mapCView, null);
    }

    internal static unsafe AFX_MSGMAP* CMDIChildWndMessageMap()
    {
        return MessageMapOnce(ref mapCMDIChildWnd, null);
    }

    internal static unsafe int CViewPreCreateWindow(CView* self, tagCREATESTRUCTA* cs)
    {
        return 1;
    }

    /// <summary>
    /// CView::OnCreate: a view without a window fails; otherwise it joins the document that the
    /// create context names.
    /// </summary>
    internal static unsafe int CViewOnCreate(CView* self, tagCREATESTRUCTA* lpcs)
    {
        if (*(int*)((nint)self + 32) == 0)
        {
            return -1;
        }
        CCreateContext* context = (CCreateContext*)lpcs->lpCreateParams;
        if (context != null && context->m_pCurrentDoc != null)
        {
            *(int*)((nint)self + 128) = (int)context->m_pCurrentDoc;
        }
        return 0;
    }

    internal static unsafe CView* CFrameWndGetActiveView(CFrameWnd* self)
    {
        return self->m_pViewActive;
    }

    internal static unsafe void CFrameWndSetActiveView(CFrameWnd* self, int pViewNew, int bNotify)
    {
        self->m_pViewActive = (CView*)pViewNew;
    }

    internal static unsafe void CWndShowWindow(uint wnd, int nCmdShow)
    {
        ShowWindow(*(int*)((nint)wnd + 32), nCmdShow);
    }

    internal static unsafe void ConstructMultiDocTemplate(CMultiDocTemplate* self, uint nIDResource, CRuntimeClass* pDocClass, CRuntimeClass* pFrameClass, CRuntimeClass* pViewClass)
    {
        self->m_nIDResource = nIDResource;
        self->m_pDocClass = pDocClass;
        self->m_pFrameClass = pFrameClass;
        self->m_pViewClass = pViewClass;
    }

    internal static unsafe sbyte* CSimpleStringGetString(ATL.CSimpleStringT* self)
    {
        return (sbyte*)*(int*)self;
    }
}
