using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Makes value the target of the GCHandle in the slot.
    /// </summary>
    private static unsafe void SetHandleTarget(void* slot, object value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
        handle.Target = value;
    }

    /// <summary>
    /// The wrapper's destructor: frees the GCHandle at 4 and zeroes the slot.
    /// </summary>
    private static unsafe void FreeNativeDatHandle(void* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
        handle.Free();
        *(int*)((nint)self + 4) = 0;
    }

    internal static unsafe PositionItalyHandle* ijb(PositionItalyHandle* self, Dat.PositionItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void icb(NativeDatPositionItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe CalcResultItalyHandle* iix(CalcResultItalyHandle* self, Dat.calcResultItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void icx(NativeDatCalcResultItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe RepairCalculationHandle* iim(RepairCalculationHandle* self, Dat.RepairCalculation t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void idh(NativeDatRepairCalculation* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe VehicleDataItalyHandle* iif(VehicleDataItalyHandle* self, Dat.VehicleDataItaly t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void idr(NativeDatVehicleDataItaly* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe RegistrationDataHandle* iib(RegistrationDataHandle* self, Dat.RegistrationData t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void ieb(NativeDatRegistrationData* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe VehicleHandle* ihx(VehicleHandle* self, Dat.Vehicle t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void iej(NativeDatVehicle* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe DossierHandle* ihn(DossierHandle* self, Dat.Dossier t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void ifb(NativeDatDossier* self)
    {
        FreeNativeDatHandle(self);
    }

    internal static unsafe ContractResultHandle* ihd(ContractResultHandle* self, Dat.getContractResponseContractResult t)
    {
        SetHandleTarget(self, t);
        return self;
    }

    internal static unsafe void ifo(NativeDatGetContractResponseContractResult* self)
    {
        FreeNativeDatHandle(self);
    }
}
