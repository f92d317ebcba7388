// The managed screens and view models that the module drives. All but RicambiView are plain
// classes here: the module reads and writes their members and shows none of them.
using System;
using System.Collections.Generic;
using System.IO;

namespace WandView
{
    internal class VehicleBrowserWindow
    {
        internal bool ShowingBancadatiSelection { get; set; }

        internal bool NewVehicle { get; set; }

        internal int VerCod { get; set; }

        internal byte TipoBD { get; set; }

        internal int TipVeiCod { get; set; }

        internal bool IsEnabledRicVeiByTarga { get; set; }

        internal DateTime Immatricolazione { get; set; }

        internal DateTime ScadPolizza { get; set; }

        internal DateTime dataUltimaRevisione { get; set; }

        internal int sentinelId { get; set; }

        internal short ApiBancadatiTargaSearchTimeoutSec { get; set; }
    }

    internal class PacchettiRicercaTargheWindow
    {
        internal int SentinelId { get; set; }

        internal short ApiBancadatiPacchettiRicercaTargaTimeoutSec { get; set; }
    }
}

namespace WandView.Views
{
    internal class PraticheIRepairWindow { }

    /// <summary>
    /// The Ricambi screen, root of the view's HwndSource. Its settings are kept as "name=value"
    /// lines in a file of the user's application data.
    /// </summary>
    internal class RicambiView : System.Windows.Controls.UserControl
    {
        internal Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

        internal void SaveSettings()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Oltre");
            Directory.CreateDirectory(folder);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> setting in Settings)
            {
                lines.Add(setting.Key + "=" + setting.Value);
            }
            File.WriteAllLines(Path.Combine(folder, "RicambiView.settings"), lines);
        }
    }
}

namespace WandView.ViewModels
{
    internal class PraticheIRepairWindowViewModel
    {
        internal Pratica selectedPratica { get; set; }

        internal class Pratica
        {
            internal int idPratica { get; set; }
        }
    }

    internal class RicambiWindowViewModel { }
}
