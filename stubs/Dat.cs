// Stand-in for the DAT vehicle-repair web service's client and data types and for the iRepair
// jobs service client: the module only keeps references to them, so they carry no members.
namespace Dat
{
    internal class VehicleRepairServiceClient { }

    internal class PositionItaly { }

    internal class calcResultItaly { }

    internal class VehicleDataItaly { }

    internal class RegistrationData { }

    internal class RepairCalculation { }

    internal class Vehicle { }

    internal class Dossier { }

    internal class getContractResponseContractResult { }
}

namespace InfocarRepair
{
    internal class ElencoPratiche { }
}
