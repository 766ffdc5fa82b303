/*
 * Shows the failure screen for denying a subscription payment. The description is the rejection
 * message from the signing step when one is present; otherwise it is a localized template filled
 * with the subscription name. Home and back both go to the root view.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionRechazarPagoErrorViewModelArgs
    {
        public string Nombre { get; set; }
        /// <summary>
        /// Settable only inside this assembly; the signing screen sets it from the service's
        /// rejection message and leaves it unset when the start call itself fails.
        /// </summary>
        public string MensajeError { get; internal set; }
    }

    public class GestionSuscripcionRechazarPagoErrorViewModel : BaseReturnableWizardViewModel<GestionSuscripcionRechazarPagoErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;        

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set
            {
                SetProperty(ref _Descripcion, value);
            }
        }

        public GestionSuscripcionRechazarPagoErrorViewModel() : base()
        {
            
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");              

                var mensajeError = InputParameter?.MensajeError;
                // A non-empty message is shown as it is; a null or empty one falls back to the
                // template, where a null name formats as empty.
                Descripcion = string.IsNullOrEmpty(mensajeError) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre) : mensajeError;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxCommand _irInicioCommand;
        public IMvxCommand IrInicioCommand => _irInicioCommand ?? (_irInicioCommand = new MvxCommand(IrInicioCommandExecute));
        /// <summary>
        /// Starts the presentation change without awaiting it, so the command returns at once.
        /// </summary>
        private void IrInicioCommandExecute()
        {
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new RootViewPresentationHint(true));   
        }
    }
}
