using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Yes/no step of the life-insurance consent: the user authorizes sharing data with the insurer
    /// or not.
    /// </summary>
    public class ConsentimientosTalvotixVidaViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private bool? _autorizacionSeleccionado;
        public bool? AutorizacionSeleccionado
        {
            get => _autorizacionSeleccionado;
            set => SetProperty(ref _autorizacionSeleccionado, value);
        }

        private IMvxCommand<bool> _seleccionarAutorizacionCommand;
        public IMvxCommand<bool> SeleccionarAutorizacionCommand => _seleccionarAutorizacionCommand ??= new MvxCommand<bool>(opcion => AutorizacionSeleccionado = opcion);
    }
}
