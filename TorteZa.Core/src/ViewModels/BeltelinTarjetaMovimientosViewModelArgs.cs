/*
 * Carries one nullable TarjetaManagerModel, TarjetaSeleccionada, as a navigation argument; nothing
 * here requires it to be set.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinTarjetaMovimientosViewModelArgs
    {
        public TarjetaManagerModel? TarjetaSeleccionada { get; set; }
    }
}
