/*
 * Carries the simulation's operation Guid into the signing step, set by the documentation screen
 * after pre-document signing succeeds.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using MvvmCross.Commands;
using MvvmCross.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
    }
}
