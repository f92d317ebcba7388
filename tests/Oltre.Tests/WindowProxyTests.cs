/*
 * Checks that native proxy blocks reach managed WPF windows, view models and a service client
 * through GCHandle slots. Each test allocates a raw proxy, treats the 4-byte ints from offset 4
 * onward as handle slots, allocates a handle in each and stores a managed object in it. Module1
 * getters and setters are then called on the proxy and must read or write that same object. Date
 * properties round-trip through COleDateTime. Freeing a slot must zero it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using WandView;
using WandView.ViewModels;
using WandView.Views;
using Xunit;

public unsafe class WindowProxyTests
{
    /// <summary>
    /// The conversion writes into the local, which is returned by value.
    /// </summary>
    private static ATL.COleDateTime Date(DateTime date)
    {
        ATL.COleDateTime value;
        Module1.ToOleDateTime(&value, date);
        return value;
    }

    /// <summary>
    /// The slot holds a 32-bit GCHandle value; it is widened to an IntPtr to recover the handle's
    /// target.
    /// </summary>
    private static object HandleTarget(void* slot) => GCHandle.FromIntPtr(new IntPtr(*(int*)slot)).Target;

    [Fact]
    public void VehicleBrowserWindowProxyReachesEveryProperty()
    {
        VehicleBrowserWindowProxy* proxy = (VehicleBrowserWindowProxy*)Native.Alloc(8);
        // The proxy is 8 bytes with its window handle slot at offset 4; offset 0 is not touched
        // here.
        VehicleBrowserWindowHandle* slot = (VehicleBrowserWindowHandle*)((nint)proxy + 4);
        Module1.AllocVehicleBrowserWindowHandle(slot);
        // A freshly allocated handle has no target yet, so the getter returns null.
        Assert.Null(Module1.GetVehicleBrowserWindow(slot));
        VehicleBrowserWindow window = new VehicleBrowserWindow { NewVehicle = true, VerCod = 5012, TipoBD = 3, TipVeiCod = 7 };
        Module1.SetVehicleBrowserWindow(slot, window);

        Module1.SetShowingBancadatiSelection(proxy, true);
        Assert.True(Module1.GetShowingBancadatiSelection(proxy));
        Assert.True(Module1.GetNewVehicle(proxy));
        Assert.Equal(5012, Module1.GetVerCod(proxy));
        Assert.Equal(3, Module1.GetTipoBD(proxy));
        Assert.Equal(7, Module1.GetTipVeiCod(proxy));
        Module1.SetIsEnabledRicVeiByTarga(proxy, true);
        Module1.SetSentinelId(proxy, 99);
        Module1.SetApiBancadatiTargaSearchTimeoutSec(proxy, 45);
        // Each proxy setter writes straight through to the managed window's members.
        Assert.Equal((true, 99, (short)45), (window.IsEnabledRicVeiByTarga, window.sentinelId, window.ApiBancadatiTargaSearchTimeoutSec));

        // One buffer serves all three getters; each result is dereferenced and converted before
        // the next getter runs.
        ATL.COleDateTime* buffer = (ATL.COleDateTime*)Native.Alloc(16);
        Module1.SetImmatricolazione(proxy, Date(new DateTime(2019, 5, 2)));
        // The noon time of day checks that the time part survives the round trip, not just the
        // date.
        Module1.SetScadPolizza(proxy, Date(new DateTime(2025, 1, 31, 12, 0, 0)));
        Module1.SetDataUltimaRevisione(proxy, Date(new DateTime(2023, 11, 8)));
        Assert.Equal(new DateTime(2019, 5, 2), window.Immatricolazione);
        Assert.Equal(new DateTime(2019, 5, 2), Module1.ToManagedDateTime(*Module1.GetImmatricolazione(proxy, buffer)));
        Assert.Equal(new DateTime(2025, 1, 31, 12, 0, 0), Module1.ToManagedDateTime(*Module1.GetScadPolizza(proxy, buffer)));
        Assert.Equal(new DateTime(2023, 11, 8), Module1.ToManagedDateTime(*Module1.GetDataUltimaRevisione(proxy, buffer)));

        Module1.FreeVehicleBrowserWindowHandle(slot);
        // Freeing the handle also clears the slot to zero.
        Assert.Equal(0, *(int*)slot);
    }

    [Fact]
    public void PlateSearchPackagesProxyReachesTheWindow()
    {
        PacchettiRicercaTargheWindowProxy* proxy = (PacchettiRicercaTargheWindowProxy*)Native.Alloc(8);
        // Same layout as the vehicle proxy: an 8-byte block with the handle slot at offset 4.
        PacchettiRicercaTargheWindowHandle* slot = (PacchettiRicercaTargheWindowHandle*)((nint)proxy + 4);
        Module1.AllocPacchettiRicercaTargheWindowHandle(slot);
        PacchettiRicercaTargheWindow window = new PacchettiRicercaTargheWindow();
        Module1.SetPacchettiRicercaTargheWindow(slot, window);
        Module1.SetSentinelId(proxy, 1234);
        Module1.SetApiBancadatiPacchettiRicercaTargaTimeoutSec(proxy, 20);
        Assert.Same(window, Module1.GetPacchettiRicercaTargheWindow(slot));
        // The sentinel id and timeout set on the proxy land on the window's SentinelId and timeout
        // members.
        Assert.Equal((1234, (short)20), (window.SentinelId, window.ApiBancadatiPacchettiRicercaTargaTimeoutSec));
        Module1.FreePacchettiRicercaTargheWindowHandle(slot);
        Assert.Equal(0, *(int*)slot);
    }

    [Fact]
    public void IRepairJobsProxyKeepsSelectionExceptionAndHandles()
    {
        // A 20-byte proxy holds four slots at offsets 4, 8, 12 and 16: view, view model, unhandled
        // exception and service client.
        PraticheIRepairWindowProxy* proxy = (PraticheIRepairWindowProxy*)Native.Alloc(20);
        PraticheIRepairWindowHandle* view = (PraticheIRepairWindowHandle*)((nint)proxy + 4);
        PraticheIRepairWindowViewModelHandle* viewModelSlot = (PraticheIRepairWindowViewModelHandle*)((nint)proxy + 8);
        UnhandledExceptionHandle* exceptionSlot = (UnhandledExceptionHandle*)((nint)proxy + 12);
        ElencoPraticheHandle* serviceClient = (ElencoPraticheHandle*)((nint)proxy + 16);
        Module1.AllocPraticheIRepairWindowHandle(view);
        Module1.AllocPraticheIRepairWindowViewModelHandle(viewModelSlot);
        Module1.AllocUnhandledExceptionHandle(exceptionSlot);
        *(int*)serviceClient = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));

        PraticheIRepairWindowViewModel viewModel = new PraticheIRepairWindowViewModel();
        Module1.SetPraticheIRepairWindowViewModel(viewModelSlot, viewModel);
        // With no selected job the id reads as 0.
        Assert.Equal(0, Module1.GetSelectedPraticaId(proxy));
        viewModel.selectedPratica = new PraticheIRepairWindowViewModel.Pratica { idPratica = 31 };
        Assert.Equal(31, Module1.GetSelectedPraticaId(proxy));

        Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
        Exception exception = new InvalidOperationException("lost connection");
        // The event args have no public constructor, so the nonpublic (Dispatcher, Exception) one
        // is invoked by reflection.
        DispatcherUnhandledExceptionEventArgs args = (DispatcherUnhandledExceptionEventArgs)typeof(DispatcherUnhandledExceptionEventArgs)
            .GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Dispatcher), typeof(Exception) }, null)
            .Invoke(new object[] { dispatcher, exception });
        // The handler must mark the exception handled and store it in the proxy's exception slot.
        Module1.OnDispatcherUnhandledException(proxy, dispatcher, args);
        Assert.True(args.Handled);
        Assert.Same(exception, HandleTarget(exceptionSlot));

        PraticheIRepairWindow window = new PraticheIRepairWindow();
        InfocarRepair.ElencoPratiche client = new InfocarRepair.ElencoPratiche();
        Module1.SetPraticheIRepairWindow(view, window);
        Module1.SetElencoPratiche(serviceClient, client);
        Assert.Same(window, Module1.GetPraticheIRepairWindow(view));
        Assert.Same(viewModel, Module1.ReadPraticheIRepairWindowViewModel(viewModelSlot));
        // The service client slot was filled with a plain GCHandle, so its target is read back the
        // same way.
        Assert.Same(client, HandleTarget(serviceClient));
        Module1.FreePraticheIRepairWindowHandle(view);
        Module1.FreePraticheIRepairWindowViewModelHandle(viewModelSlot);
        Module1.FreeUnhandledExceptionHandle(exceptionSlot);
        // Each of the three freed slots must read zero afterwards.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { *(int*)view, *(int*)viewModelSlot, *(int*)exceptionSlot });
    }
}
