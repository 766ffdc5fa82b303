/*
 * Shows the error screen for a subscription payment cancellation. It prefers the server's
 * rejection message and otherwise fills a localized template with the subscription name. Going
 * home and navigating back both return to the root view.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionCancelarPagoErrorViewModelArgs
    {
        public string Nombre { get; set; }
        /// <summary>
        /// Settable only inside this assembly; it is left null when the start call fails, in which
        /// case the screen falls back to the template.
        /// </summary>
        public string? MensajeError { get; internal set; }
    }
    public class GestionSuscripcionCancelarPagoErrorViewModel : BaseReturnableWizardViewModel<GestionSuscripcionCancelarPagoErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                this.IsBusy = true;
                this.Title = GetLocalizedText("Title");
                var rejectedMessage = InputParameter?.MensajeError;
                // A null or empty MensajeError shows the template formatted with Nombre. A
                // non-empty MensajeError is shown exactly as given, and Nombre is not used.
                Descripcion = !string.IsNullOrEmpty(rejectedMessage) ? rejectedMessage : string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre);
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
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
        /// <summary>
        /// Back leads to the root view rather than to the signature step, the same target as
        /// IrInicioCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }

    }
}
