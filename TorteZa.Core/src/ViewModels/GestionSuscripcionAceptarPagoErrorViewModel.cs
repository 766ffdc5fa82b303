/*
 * Shows the failure step after accepting a subscription payment. Initialize chooses the
 * description text, and the start command and back navigation both return to the root view with
 * animation. It matches the confirmation screen except for how the description is picked.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionAceptarPagoErrorViewModelArgs
    {
        public string Nombre { get; set; }
        /// <summary>
        /// Only code in the same assembly can set this message; when it is non-empty, Initialize
        /// shows it instead of the template.
        /// </summary>
        public string MensajeError { get; internal set; }
    }
    public class GestionSuscripcionAceptarPagoErrorViewModel : BaseReturnableWizardViewModel<GestionSuscripcionAceptarPagoErrorViewModelArgs>
    {
        private string _Descripcion;
        private IMvxCommand _irInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public GestionSuscripcionAceptarPagoErrorViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A null InputParameter throws here before the fallback is reached, and the
                // exception goes to HandleTalvotixError.
                string mensajeErrorGestor = InputParameter.MensajeError;
                // A non-empty MensajeError is shown as is. A null or empty one falls back to the
                // localized Descripcion template filled with Nombre.
                Descripcion = !String.IsNullOrEmpty(mensajeErrorGestor) ? mensajeErrorGestor : string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        /// <summary>
        /// The command is created lazily and is always enabled, like the confirmation screen's
        /// command.
        /// </summary>
        public IMvxCommand IrInicioCommand
        {
            get
            {
                _irInicioCommand = _irInicioCommand ?? new MvxCommand(() => IrInicioCommandExecute());
                return _irInicioCommand;
            }
        }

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
