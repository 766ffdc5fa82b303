/*
 * Shows the confirmation screen after a subscription payment cancellation is signed. Its
 * description is built from a localized template and the subscription name passed in the
 * arguments. Both the go-home command and back navigation jump to the root view.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionCancelarPagoConfirmacionViewModel: BaseReturnableWizardViewModel<GestionSuscripcionCancelarPagoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public GestionSuscripcionCancelarPagoConfirmacionViewModel() : base()
        { }
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                this.IsBusy = true;
                this.Title = GetLocalizedText("Title");
                // The localized Descripcion text is used as a format string with Nombre as its
                // only argument; a null InputParameter gives a null argument, which string.Format
                // renders as empty text.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }
        #region VarCommand
        private IMvxCommand _irInicioCommand;
        public IMvxCommand IrInicioCommand
        {
            get
            {
                return _irInicioCommand ?? (_irInicioCommand = new MvxCommand(IrInicioCommandExecute));
            }
        }
        #endregion
        private void IrInicioCommandExecute()
        {
            // The presentation change is started without awaiting it.
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
        /// <summary>
        /// Back navigation goes to the root view instead of returning to the signature step that
        /// led here.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
    }
    public class GestionSuscripcionCancelarPagoConfirmacionViewModelArgs
    {
        public string Nombre { get; set; }
    }
}
