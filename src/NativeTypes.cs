// The program's own native classes, in the 32-bit layout the module reads: 4 bytes a pointer.
using System.Runtime.InteropServices;

/// <summary>
/// The window's GCHandle at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct VehicleBrowserWindowProxy { }

/// <summary>
/// The window's GCHandle at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PacchettiRicercaTargheWindowProxy { }

/// <summary>
/// GCHandles of the view at 4, the view model at 8, the last unhandled exception at 12 and the service client at 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct PraticheIRepairWindowProxy { }

// One GCHandle slot each.
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct VehicleBrowserWindowHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct RicambiHwndSourceHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct RicambiWindowViewModelHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct VehicleRepairServiceClientHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PositionItalyHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CalcResultItalyHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct RepairCalculationHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct VehicleDataItalyHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct RegistrationDataHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct VehicleHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DossierHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ContractResultHandle { }

/// <summary>
/// A GCHandle slot.
/// </summary>
internal unsafe struct PacchettiRicercaTargheWindowHandle
{
    private int handle;

    internal void* _Ptr { get => (void*)handle; set => handle = (int)value; }
}

/// <summary>
/// A GCHandle slot.
/// </summary>
internal unsafe struct UnhandledExceptionHandle
{
    private int handle;

    internal void* exceptionHandle { get => (void*)handle; set => handle = (int)value; }
}

/// <summary>
/// A GCHandle slot.
/// </summary>
internal unsafe struct PraticheIRepairWindowViewModelHandle
{
    private int handle;

    internal void* ViewModelHandle { get => (void*)handle; set => handle = (int)value; }
}

/// <summary>
/// A GCHandle slot.
/// </summary>
internal unsafe struct PraticheIRepairWindowHandle
{
    private int handle;

    internal void* ViewHandle { get => (void*)handle; set => handle = (int)value; }
}

/// <summary>
/// A GCHandle slot.
/// </summary>
internal unsafe struct ElencoPraticheHandle
{
    private int handle;

    internal void* ServiceClientHandle { get => (void*)handle; set => handle = (int)value; }
}

// DAT results kept for native code: a table of functions at 0, the GCHandle at 4.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatPositionItaly { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatCalcResultItaly { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatVehicleDataItaly { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatRegistrationData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatRepairCalculation { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatVehicle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatDossier { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatGetContractResponseContractResult { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDatVehicleRepairServiceClient { }

/// <summary>
/// Server, database, user and password: std::strings at 0, 24, 48 and 72.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CDbConnectionInfo { }

/// <summary>
/// A photo's path and description: std::strings at 0 and 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 156)]
internal struct CMitoFotoInfo { }

/// <summary>
/// A CView: its window handle at 32, its document at 128.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 196)]
internal struct CDocRicambiWpfView { }

/// <summary>
/// A CDocRicambiWpfView with the GCHandles of its HwndSource at 196 and its view model at 200.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 204)]
internal struct CDocRicambiWpfViewCLI { }

/// <summary>
/// A CMDIChildWnd with its status bar at 720 and its two views at 1176 and 1180.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1192)]
internal struct CDocRicambiChildFrm { }

/// <summary>
/// The calculation type of each pane follows the CWnd part.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 456)]
internal unsafe struct CMultiStatusToolBar
{
    [FieldOffset(36)]
    internal fixed int m_TipoCalcolo[8];
}

/// <summary>
/// A document: its kind code follows the table of functions.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct COltrePraDoc
{
    [FieldOffset(4)]
    internal sbyte m_cTipoDoc;
}

/// <summary>
/// A CMultiDocTemplate.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)]
internal struct CSMultiDocTemplate { }

internal struct CProductServiceInfo
{
    internal enum eProductServiceIds { }
}

internal struct CEsploraBancadati2 { }
internal struct COltreWinApp { }
internal struct MTouchParameters { }
internal struct IExeConfig { }
internal struct INativeDatDossier { }
internal struct INativeDatPositionItaly { }
internal struct IOltreNativeNotifier { }
internal struct IPacchettiRicercaTargheWindowProxy { }
internal struct IPraticheIRepairWindowProxy { }
internal struct ISqlConnectionStringBuilder { }

namespace InfocarRepair
{
    internal struct Pratica { }
}

namespace detail
{
    /// <summary>
    /// A string stream: its string buffer at 104.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct cgx { }
}

// The placement-new tags of the translation units.
namespace aa { internal struct __clr_placement_new_t { } }
namespace ad { internal struct __clr_placement_new_t { } }
namespace af { internal struct __clr_placement_new_t { } }
namespace ah { internal struct __clr_placement_new_t { } }
namespace ak { internal struct __clr_placement_new_t { } }
namespace al { internal struct __clr_placement_new_t { } }
namespace am { internal struct __clr_placement_new_t { } }
namespace ao { internal struct __clr_placement_new_t { } }
namespace ap { internal struct __clr_placement_new_t { } }
namespace at { internal struct __clr_placement_new_t { } }
namespace k { internal struct __clr_placement_new_t { } }
namespace u { internal struct __clr_placement_new_t { } }
namespace w { internal struct __clr_placement_new_t { } }
namespace z { internal struct __clr_placement_new_t { } }
