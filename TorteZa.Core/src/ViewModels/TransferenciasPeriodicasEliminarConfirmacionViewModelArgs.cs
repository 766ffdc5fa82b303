/*
 * Carries the order identifier and selected account IBAN into the periodic transfer deletion
 * confirmation step.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEliminarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Id de la orden de transferencia
        /// </summary>
        public string IdOrden { get; internal set; }
        /// <summary>
        /// Settable from any code, unlike IdOrden, whose setter is internal.
        /// </summary>
        public string IbanCuentaSeleccionada { get; set; }
    }
}
