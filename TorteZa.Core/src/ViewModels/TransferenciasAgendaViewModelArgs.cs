/*
 * Argument type derived from BaseViewModelArgs that carries one CuentaItemViewModel,
 * DestinoSeleccionado, which stays null unless the caller sets it.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasAgendaViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel DestinoSeleccionado { get; set; } = null;
    }
}
