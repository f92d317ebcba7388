/*
 * Binds managed Dat objects to the native objects that stand for them, through GCHandles kept in
 * 4-byte slots. Each Set function points an already allocated handle, found at offset 0 of the
 * handle wrapper, at a new managed object and returns the same wrapper. Each Destroy function
 * frees the handle stored at offset 4 of its native object and zeroes that slot. Set never
 * allocates a handle, so the slot must hold one before it is called, and no Set may follow a
 * Destroy on the same slot.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Makes value the target of the GCHandle in the slot.
    /// </summary>
    private static unsafe void SetHandleTarget(void* slot, object value)
    {
        // The slot must hold a live handle. Setting Target swaps the referenced object in place,
        // so the slot value stays the same.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
        handle.Target = value;
    }

    /// <summary>
    /// The wrapper's destructor: frees the GCHandle at 4 and zeroes the slot.
    /// </summary>
    private static unsafe void FreeNativeDatHandle(void* self)
    {
        // The handle is freed before its slot is zeroed. Afterwards the object keeps no value that
        // still looks like a handle.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
        handle.Free();
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Returning self lets native code use this like an assignment operator and chain on the
    /// result.
    /// </summary>
    internal static unsafe PositionItalyHandle* SetPositionItaly(PositionItalyHandle* self, Dat.PositionItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    /// <summary>
    /// The same destructor body serves every native Dat wrapper, since each keeps its handle at
    /// offset 4.
    /// </summary>
    internal static unsafe void NativeDatPositionItalyDestroy(NativeDatPositionItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe CalcResultItalyHandle* SetCalcResultItaly(CalcResultItalyHandle* self, Dat.calcResultItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatCalcResultItalyDestroy(NativeDatCalcResultItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe RepairCalculationHandle* SetRepairCalculation(RepairCalculationHandle* self, Dat.RepairCalculation t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatRepairCalculationDestroy(NativeDatRepairCalculation* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe VehicleDataItalyHandle* SetVehicleDataItaly(VehicleDataItalyHandle* self, Dat.VehicleDataItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatVehicleDataItalyDestroy(NativeDatVehicleDataItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe RegistrationDataHandle* SetRegistrationData(RegistrationDataHandle* self, Dat.RegistrationData t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatRegistrationDataDestroy(NativeDatRegistrationData* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe VehicleHandle* SetVehicle(VehicleHandle* self, Dat.Vehicle t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatVehicleDestroy(NativeDatVehicle* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe DossierHandle* SetDossier(DossierHandle* self, Dat.Dossier t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatDossierDestroy(NativeDatDossier* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe ContractResultHandle* SetContractResult(ContractResultHandle* self, Dat.getContractResponseContractResult t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void NativeDatGetContractResponseContractResultDestroy(NativeDatGetContractResponseContractResult* self)
    {
        FreeNativeDatHandle(self);
    }
}
