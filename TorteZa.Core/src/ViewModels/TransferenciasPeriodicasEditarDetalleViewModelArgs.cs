/*
 * Carries the data passed to the screen that edits a periodic transfer's detail: the listed order
 * being edited, the user's concept text, the amount, and the chosen account's name and IBAN, whose
 * name setter is internal to this assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEditarDetalleViewModelArgs : BaseViewModelArgs
    {
        public TransferenciaPeriodicaListItemViewModel Orden { get; set; }
        public string ConceptoUsuario { get; set; }
        public AmountViewModel Importe { get; set; }
        public string NombreCuentaSeleccionada { get; internal set; }
        public string IbanCuentaSeleccionada { get; set; }
    }
}
