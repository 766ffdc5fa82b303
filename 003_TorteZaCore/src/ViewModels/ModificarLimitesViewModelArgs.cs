using MvvmCross;
using MvvmCross.ViewModels;
using TorteZa.Core.Converters;
using TorteZa.Core.Extensions;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.CustomerPersonalData.Recurrentes;
using TorteZa.Resources;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for opening the limits screen, carrying the card number.
    /// </summary>
    public class ModificarLimitesViewModelArgs: BaseViewModelArgs
    {
        public string NumeroTarjeta { get; set; }
    }
}
