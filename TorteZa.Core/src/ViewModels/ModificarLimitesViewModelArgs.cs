/*
 * Navigation arguments that add a settable card-number string to BaseViewModelArgs.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class ModificarLimitesViewModelArgs: BaseViewModelArgs
    {
        public string NumeroTarjeta { get; set; }
    }
}
