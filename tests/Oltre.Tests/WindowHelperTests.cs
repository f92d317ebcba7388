/*
 * Exercises Module1's window helpers on a native window object built by Native: enabled state,
 * client and screen rectangles, invalidation, timers and the application pointer held in module
 * state. It also checks that pixels convert to device-independent units using the live screen DPI,
 * and that a key state counts as pressed by its high bit.
 */
using Xunit;

public unsafe class WindowHelperTests
{
    [Fact]
    public void WindowStateRectanglesTimersAndApp()
    {
        CWnd* wnd = (CWnd*)Native.WindowObject(36, 300, 120);
        // The window's index into Module1.windows is read from slot 32 of the object; every state
        // assertion below looks the window up by that index.
        int window = Native.Slot(wnd, 32);
        Module1.DisableWindow(wnd);
        Assert.False(Module1.windows[window].Enabled);
        Module1.EnableWindowControl(wnd);
        Assert.Equal(0, Module1.EnableWindow(window, 1));

        tagRECT* rect = (tagRECT*)Native.Alloc(16);
        Module1.GetWindowClientRect(wnd, rect);
        Assert.Equal((0, 0, 300, 120), (rect->left, rect->top, rect->right, rect->bottom));
        Module1.GetWindowScreenRect(wnd, rect);
        // The screen rectangle is the client rectangle shifted by the window's position: left
        // 0+10, top 0+20, right 300+10, bottom 120+20.
        Assert.Equal((10, 20, 310, 140), (rect->left, rect->top, rect->right, rect->bottom));
        // Height is bottom minus top, 140 - 20 = 120, the same as the client height.
        Assert.Equal(120, Module1.RectHeight((CRect*)rect));

        Module1.InvalidateWindow(wnd, 1);
        Assert.True(Module1.windows[window].Invalidated);
        Module1.SetTimer(window, 7U, 100U);
        // The first kill finds timer 7 and returns nonzero; the second finds nothing left and
        // returns 0.
        Assert.NotEqual(0, Module1.KillWindowTimer(wnd, 7U));
        Assert.Equal(0, Module1.KillWindowTimer(wnd, 7U));

        CWinApp* app = (CWinApp*)Native.Alloc(4);
        // AfxGetApp reads the application pointer from slot 4 of the module state.
        Native.SetSlot(Module1.AfxGetModuleState(), 4, app);
        Assert.True(Module1.AfxGetApp() == app);
    }

    [Fact]
    public void PixelsBecomeDeviceIndependentUnits()
    {
        double x, y;
        float dpiX, dpiY;
        System.Drawing.Graphics screen = null;
        // Up to ten attempts are made, 100 ms apart; on the tenth the filter is false and the
        // exception propagates.
        for (int attempt = 1; screen == null; attempt++)
        {
            try
            {
                screen = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);
            }
            catch (System.NotSupportedException) when (attempt < 10)
            {
                // Mono's first connection to the X server fails now and then; once open it is kept.
                System.Threading.Thread.Sleep(100);
            }
        }
        using (screen)
        {
            (dpiX, dpiY) = (screen.DpiX, screen.DpiY);
        }
        Module1.PixelsToDeeviceIndipendentUnits(300, 150, &x, &y);
        // Expected units are pixels * 96 / dpi, so at 120 dpi 300 pixels become 240; compared to 6
        // decimal places.
        Assert.Equal(300 * 96 / dpiX, x, 6);
        Assert.Equal(150 * 96 / dpiY, y, 6);
    }

    [Fact]
    public void KeyIsPressedWhileItsHighBitIsSet()
    {
        // Only bit 0x80 decides: 0x80 and 0xFF have it, 0x7F does not.
        Assert.True(Module1.Pressed(0x80));
        Assert.True(Module1.Pressed(0xFF));
        Assert.False(Module1.Pressed(0x7F));
    }
}
