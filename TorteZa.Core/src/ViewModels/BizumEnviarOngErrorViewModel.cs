/*
 * Shows the error screen of a Bizum send-to-NGO flow. Initialize sets the title and the error
 * message, then records an analytics state built from the message and the argument's Flat data.
 * The IrAInicio command, the cancel (aspa) override and native back all call ChangePresentation
 * with a RootViewPresentationHint, so every exit leads to the same navigation change.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngErrorViewModel : BaseReturnableWizardViewModel<BizumEnviarOngErrorViewModelArgs>
    {

		private string _MensajeError;

		private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Indica que el botón de aspa/cancelar debe ejecutar el comando Cancelar (que lleva al inicio)
        /// en lugar del comando Atrás cuando este wizard es el raíz visible.
        /// </summary>
        public override bool UsarAspaParaCancelar => true;

		public BizumEnviarOngErrorViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
			await base.Initialize();
            try
			{
				// IsBusy is cleared in the finally block, so it resets even when setup throws.
				IsBusy = true;

				Title = GetLocalizedText("Title");
				// This must run before BizumEnviarOngErrorFlat, which puts MensajeError in the
				// page content type. A null InputParameter or a null message falls back to the
				// localized "Descripcion" text.
				MensajeError = (InputParameter?.MensajeError) ?? GetLocalizedText("Descripcion");

				BizumEnviarOngErrorFlat();
			}
			catch (Exception e)
			{
                // Failures in localization or tracking go to HandleTalvotixError instead of
                // escaping Initialize.
                await HandleTalvotixError(e);
			}
			finally
            {
				IsBusy = false;
			}
		}

		public string MensajeError
		{
			get => _MensajeError;
			set => SetProperty(ref _MensajeError, value);
		}

		/// <summary>
		/// The command is created on first access and then cached, and it can always execute.
		/// </summary>
		public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??
			(_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
							 () => CanExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                // Navigation failures are handled here instead of leaving the command.
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
		{
			return true;
		}

        public override Dictionary<string, string>? GenerarDataLayer() => null;

        private void BizumEnviarOngErrorFlat()
		{
			// Every Flat field is read with null-conditional access, so missing arguments send
			// null product and process values rather than throwing.
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithPageContentType($"error: {(MensajeError)}")
				.WithSubsections("cuentas", "operaciones bizum", "error", GetLocalizedText("Titulo"), "", "")
				.WithProductName(InputParameter?.Flat?.ProductName)
				.WithProductArea("particulares")
				.WithProductCode(InputParameter?.Flat?.ProductCode)
				.WithProductType("cuentas")
				.WithProcessType("operativa cliente")
				.WithProcessName(InputParameter?.Flat?.ProcessName)
				.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
				.WithTransactionID(InputParameter?.Flat?.TransactionId)
				.WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
				.Build());
		}

		/// <summary>
		/// Al pulsar el aspa en la pantalla de error: ir a Inicio.
		/// </summary>
		public override async Task<bool> OnCancelRequested()
		{
			// Unlike the command, this path has no try/catch, so exceptions reach the caller. The
			// navigation result is returned as is.
			return await _navigationService.ChangePresentation(
				new Presenters.RootViewPresentationHint());
		}

		/// <summary>
		/// Back nativo (Android back / iOS swipe): hacer lo mismo que OnCancelRequested.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await _navigationService.ChangePresentation(
				new Presenters.RootViewPresentationHint());
		}
    }
}
