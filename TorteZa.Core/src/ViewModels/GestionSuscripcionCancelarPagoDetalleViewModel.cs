/*
 * Shows a direct-charge subscription received through its arguments and forwards that same
 * subscription to the cancellation signing screen. Back navigation simply closes this screen.
 */
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the subscription picked in the subscriptions list.
    /// </summary>
    public class GestionSuscripcionCancelarPagoDetalleViewModelArgs
    {
        public SuscipcionCobroDirectoItemViewModel Suscripcion { get; set; }
    }

    /// <summary>
    /// Detail of a direct-charge subscription; cancelling it goes on to the cancellation signing
    /// step with the same subscription.
    /// </summary>
    public class GestionSuscripcionCancelarPagoDetalleViewModel : BaseWizardViewModel<GestionSuscripcionCancelarPagoDetalleViewModelArgs>
    {
        private IMvxAsyncCommand _cancelarSuscripcionCommand;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Read from the arguments on every access, and null when no arguments arrived.
        /// </summary>
        public SuscipcionCobroDirectoItemViewModel Suscripcion => InputParameter?.Suscripcion;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        /// <summary>
        /// Enabled only when a subscription is present.
        /// </summary>
        public IMvxAsyncCommand CancelarSuscripcionCommand => _cancelarSuscripcionCommand ??= new MvxAsyncCommand(ExecuteCancelarSuscripcionCommand, () => Suscripcion != null);

        private async Task ExecuteCancelarSuscripcionCommand()
        {
            try
            {
                // Passes on the same subscription reference it received.
                await _navigationService.Navigate<GestionSuscripcionCancelarPagoFirmaViewModel, GestionSuscripcionCancelarPagoFirmaViewModelArgs>(
                    new GestionSuscripcionCancelarPagoFirmaViewModelArgs { Suscripcion = Suscripcion });
            }
            catch (Exception ex)
            {
                // Navigation failures are reported with false.
                await HandleTalvotixError(ex, false);
            }
        }

        public override async Task OnBackNavigation() => await _navigationService.Close(this);
    }
}
