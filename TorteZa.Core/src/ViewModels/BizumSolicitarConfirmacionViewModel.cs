/*
 * Shows the outcome step of a Bizum request flow. It reads the validated recipients from the input
 * args, builds a description with the per-recipient amount and flags a warning when the request is
 * an invitation, when no recipient list exists or when any recipient failed validation. It then
 * records an analytics state. Back, cancel and IrAInicioCommand all return to the root view
 * through RootViewPresentationHint. VerResumenCommand moves forward to
 * BizumSolicitarResumenViewModel with the same operation data and Flat values.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class BizumSolicitarConfirmacionViewModelArgs : BaseViewModelArgs
	{
		public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
		public bool EsInvitacion { get; internal set; }
	}
	public class BizumSolicitarConfirmacionViewModel : BaseReturnableWizardViewModel<BizumSolicitarConfirmacionViewModelArgs>
	{
		private IList<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
		private string _Descripcion;
		private bool _EsWarning;
		private bool _AvisoVisible;
		private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _irAInicioCommand;

		protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumSolicitarConfirmacionViewModel() : base()
		{
		}

		/// <summary>
		/// EsWarning is assigned before RegistrarConfirmacionFlat runs because the tracking call
		/// reads _EsWarning; moving the call earlier would always report a non-partial state.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

				Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados;

				// More than one recipient uses the "DescripcionMultiple" text; one, zero or a null
				// list use "Descripcion". Both receive ImporteIndividual as the first format
				// argument.
				if (Destinatarios != null && Destinatarios.Count > 1)
				{
					Descripcion = string.Format(GetLocalizedText("DescripcionMultiple"), InputParameter.DatosOperacion.ImporteIndividual);
				}
				else
				{
					Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.DatosOperacion.ImporteIndividual);
				}

				// For example, two recipients where one has Success false set the warning, and so
				// does a null list even when the request is not an invitation.
				EsWarning = InputParameter.EsInvitacion || Destinatarios == null || Destinatarios.Any(d => !d.Success);

				// The notice depends only on the invitation flag, not on failed recipients.
				AvisoVisible = InputParameter.EsInvitacion;

                RegistrarConfirmacionFlat();
            }

			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);

			}
			finally
			{
				IsBusy = false;
			}
		}

		public IList<BizumDestinatarioValidadoItemViewModel> Destinatarios
		{
			get { return _Destinatarios; }
			set { SetProperty(ref _Destinatarios, value); }
		}

		public string Descripcion
		{
			get { return _Descripcion; }
			set { SetProperty(ref _Descripcion, value); }
		}

		public bool EsWarning
		{
			get { return _EsWarning; }
			set { SetProperty(ref _EsWarning, value); }
		}

		public bool AvisoVisible
		{
			get { return _AvisoVisible; }
			set { SetProperty(ref _AvisoVisible, value); }
		}

		public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand()));
		/// <summary>
		/// Forwards the same DatosOperacion and Flat values so the summary and its analytics share
		/// this step's data; errors go to HandleTalvotixError with false.
		/// </summary>
		private async Task ExecuteVerResumenCommand()
		{
            try
            {
                var argsResumen = new BizumSolicitarResumenViewModelArgs()
                {
                    DatosOperacion = this.InputParameter?.DatosOperacion,
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<BizumSolicitarResumenViewModel, BizumSolicitarResumenViewModelArgs>(argsResumen);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

		private bool CanExecuteVerResumenCommand()
		{
			return true;
		}

        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Closing or a call from an earlier step returns to the root view and reports the result
        /// of ChangePresentation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // Clic en cerrar o llamada desde fase anterior
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }

        public override Task OnBackNavigation()
        {
            // Back reuses IrAInicioCommand, so back also returns to the root view.
            return IrAInicioCommand.ExecuteAsync(null);
        }

        /// <summary>
        /// Records step 3 of "solicitar bizum" with status "completado". The fourth subsection is
        /// "es parcial" when EsWarning is set and empty otherwise, and the event carries the Flat
        /// transaction id. Every Flat value is read through ?. and may be null.
        /// </summary>
        private void RegistrarConfirmacionFlat()
        {
            TrackState(new DataLayerBuilder()
                            .WithSubsections("cuentas", "solicitar bizum", "3 operacion ok", _EsWarning ? "es parcial" : "", "", "")
                            .WithProductName("bizum")
                            .WithProductType("cuentas")
                            .WithProductArea("particulares")
                            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                            .WithProcessStep("3")
                            .WithProcessType("operativa cliente")
                            .WithProcessName("solicitar bizum")
                            .WithProcessStatus("completado")
                            .WithProcessTerm(this.InputParameter?.Flat?.ProcessTerm)
                            .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                            .WithEvent(13, this.InputParameter?.Flat?.TransactionId)
                            .Build());
        }
    }
}
