/*
 * Carries an optional DatosOperacionTransferencia to a view model. It can be set only from within
 * its own assembly.
 */
using Duende.IdentityModel;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Navigation;
using MvvmCross.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasDejarPendienteConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia? DatosOperacionTransferencia { get; internal set; }
    }
}
