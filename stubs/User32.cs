// Stand-in for user32: a small table of windows with their rectangle, enabled and visible state,
// whether they were invalidated, and their timers. The host makes a window with CreateWindow and
// sets a timer with SetTimer; the module calls the rest.
using System.Collections.Generic;

internal partial class Module1
{
    internal sealed class NativeWindow
    {
        internal tagRECT WindowRect;
        internal bool Enabled = true;
        internal bool Visible;
        internal bool Invalidated;
        internal readonly HashSet<uint> Timers = new HashSet<uint>();
    }

    internal static readonly Dictionary<int, NativeWindow> windows = new Dictionary<int, NativeWindow>();

    private static int lastWindowHandle;

    private static NativeWindow FindWindow(int hWnd)
    {
        lock (windows)
        {
            windows.TryGetValue(hWnd, out NativeWindow window);
            return window;
        }
    }

    internal static int CreateWindow(int x, int y, int nWidth, int nHeight)
    {
        lock (windows)
        {
            lastWindowHandle += 4;
            windows[lastWindowHandle] = new NativeWindow { WindowRect = new tagRECT { left = x, top = y, right = x + nWidth, bottom = y + nHeight } };
            return lastWindowHandle;
        }
    }

    /// <summary>
    /// The elapse time is ignored and no timer ever fires, whereas user32 posts WM_TIMER at that
    /// interval.
    /// </summary>
    internal static uint SetTimer(int hWnd, uint nIDEvent, uint uElapse)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        window.Timers.Add(nIDEvent);
        return nIDEvent;
    }

    /// <summary>
    /// Returns nonzero when the window was disabled before.
    /// </summary>
    internal static int EnableWindow(int hWnd, int bEnable)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        int wasDisabled = window.Enabled ? 0 : 1;
        window.Enabled = bEnable != 0;
        return wasDisabled;
    }

    internal static int ShowWindow(int hWnd, int nCmdShow)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        int wasVisible = window.Visible ? 1 : 0;
        window.Visible = nCmdShow != 0;
        return wasVisible;
    }

    /// <summary>
    /// The client rectangle is the whole window's size here, whereas user32 leaves out borders and
    /// caption.
    /// </summary>
    internal static unsafe int GetClientRect(int hWnd, tagRECT* lpRect)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        *lpRect = new tagRECT { right = window.WindowRect.right - window.WindowRect.left, bottom = window.WindowRect.bottom - window.WindowRect.top };
        return 1;
    }

    internal static unsafe int GetWindowRect(int hWnd, tagRECT* lpRect)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        *lpRect = window.WindowRect;
        return 1;
    }

    /// <summary>
    /// Only a flag is set, and the rectangle and erase arguments are ignored, whereas user32 queues
    /// a repaint of that region.
    /// </summary>
    internal static unsafe int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase)
    {
        NativeWindow window = FindWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        window.Invalidated = true;
        return 1;
    }

    /// <summary>
    /// Returns nonzero when the window had that timer.
    /// </summary>
    internal static int KillTimer(int hWnd, uint uIDEvent)
    {
        NativeWindow window = FindWindow(hWnd);
        return window != null && window.Timers.Remove(uIDEvent) ? 1 : 0;
    }
}
