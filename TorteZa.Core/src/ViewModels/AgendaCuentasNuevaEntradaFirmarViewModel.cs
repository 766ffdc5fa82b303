/*
 * Drives the signing step of adding a payee to the transfer address book. On initialization it
 * sends the entered account data to start a payee-registration operation, builds a signing control
 * from the response and wires its own sign and resend-SMS commands into that control. Signing
 * yields a finalize payload that is sent back through the manager: a non-error result opens the
 * confirmation screen and an error result opens the error screen. Cancelling after the user
 * confirms reports the started operation with a manual-cancel code before the wizard closes. Firma
 * stays null until InicializarOperacion succeeds, and the sign command's can-execute check reports
 * false until then.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaFirmarViewModel : BaseReturnableWizardViewModel<AgendaCuentasNuevaEntradaFirmarViewModelArgs, CuentaItemViewModel>
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross IoC container, and used both to
        /// start and to finalize the payee operation.
        /// </summary>
        private readonly IAgendaTransferenciasManager agendaTransfManager;
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public AgendaCuentasNuevaEntradaFirmarViewModel()
        {
            agendaTransfManager = Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();
        }

        /// <summary>
        /// Any failure while starting the operation goes to HandleTalvotixError with true, unlike
        /// the later steps, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();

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


        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set
            {
                // Raises the property change so bound views pick up the signing control that
                // InicializarOperacion creates.
                SetProperty(ref _firma, value);
            }
        }
           
        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Created lazily and only once. The same instance is handed to Firma.FirmarCommand, so a
        /// press inside the signing control runs ExecuteFirmarCommand here.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Obtenemos la información de firma finalizada 
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                // A null result from Firmar leaves nothing to finalize, so the method only clears
                // IsBusy.
                if (operacionFirmaFinalizar != null)                
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);                

            }
            catch (FirmaIdentidadException fex)
            {
                // The exception carries a finalize payload. The signing control's error handler
                // gets a callback that still sends that payload to
                // FinalizarOperacionAltaBeneficiario, and then the method returns without going
                // through HandleTalvotixError.
                _log.LogDebug("Error firmando " + fex.Message);
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await agendaTransfManager.FinalizarOperacionAltaBeneficiario(fex.OperacionFirmaFinalizar.ToServiceRequest());

                }, Title);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // TipoBeneficiario comes from EsCuentaConfianza: a trusted account gives
            // CuentaConfianza and any other gives Cuenta. CodigoPais and Pais are the Key and
            // Value of the selected country pair.
            IniciarOperacionAltaBeneficiarioRequest request = new()
            {
                BIC = InputParameter?.BIC,
                CodigoPais = InputParameter?.PaisSeleccionado?.Key,
                CuentaDestino = InputParameter?.NumeroCuenta,
                Destinatario = InputParameter?.NombreBeneficiario,
                Domicilio = InputParameter?.Domicilio,
                EsIban = InputParameter.EsIban,
                EsIbanSepa = InputParameter.EsIbanSepa,
                IBAN = InputParameter?.IBAN,
                Pais = InputParameter?.PaisSeleccionado?.Value,
                Poblacion = InputParameter?.Poblacion,
                TipoBeneficiario = InputParameter.EsCuentaConfianza ? TipoBeneficiario.CuentaConfianza : TipoBeneficiario.Cuenta,
                Alias = InputParameter?.Alias
            };
            
            IniciarOperacionResponse response = await agendaTransfManager.IniciarOperacionAltaBeneficiario(request);
            // After navigating to the error screen the method returns; the signing control is only
            // built from a successful response.
            if (response.Error)            
            {
	            AgendaCuentasNuevaEntradaErrorViewModelArgs args = new()
	            {
		            EsCuentaConfianza = InputParameter.EsCuentaConfianza
	            };
	            await _navigationService.Navigate<AgendaCuentasNuevaEntradaErrorViewModel, AgendaCuentasNuevaEntradaErrorViewModelArgs>(args);                
	            return;
                
            }                

            // Error copied here is always false, because error responses have already returned
            // above.
            OperacionFirmaIniciar operacionFirmaIniciar = new()
            {
                Error = response.Error,
                Mensaje = response.Mensaje,
                UrlFirma = response.UrlFirma,
                IdOperacion = response.IdOperacion
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The control's commands are set to this view model's, so its sign and resend actions
            // run the flows defined in this class.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // OnCancelRequested reads this id to decide whether a started operation has to be
            // reported as cancelled.
            Firma.IdOperacion = response.IdOperacion;
            await Firma.InicializarFirma();    
        }

        /// <summary>
        /// Public, and called from ExecuteFirmarCommand with the payload from Firmar.
        /// ToServiceRequest turns that payload into the finalize request. Any exception, including
        /// one from navigation, goes to HandleTalvotixError with false.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                FinalizarOperacionAltaBeneficiarioResponse response = await agendaTransfManager.FinalizarOperacionAltaBeneficiario(operacionFirmaFinalizar.ToServiceRequest());

                if (response.Error == false)
                {
                    AgendaCuentasNuevaEntradaConfirmacionViewModelArgs args = new()
                    {
                        NombreBeneficiario = InputParameter?.NombreBeneficiario,
                        AliasStr = !string.IsNullOrEmpty(InputParameter?.Alias) ? $"Alias: {InputParameter?.Alias}" : "Sin alias",
                        IBAN = InputParameter.EsIban ? InputParameter?.IBAN : InputParameter?.NumeroCuenta,
                        EsCuentaConfianza = InputParameter.EsCuentaConfianza,
                        CodigoReferenciaJustificante = response.CodigoReferenciaJustificante,
                        DesdePeriodicas = InputParameter.DesdePeriodicas
                    };

                    // The confirmation screen's result is awaited. When the flow came from
                    // periodic transfers and that result is true, this screen is then closed as
                    // well.
                    var result = await _navigationService.Navigate<AgendaCuentasNuevaEntradaConfirmacionViewModel, AgendaCuentasNuevaEntradaConfirmacionViewModelArgs>(args);
                   
					// Cerramos la pantalla
					if (InputParameter.DesdePeriodicas && result)
						await _navigationService.Close(this);
				}
				else
				{
					AgendaCuentasNuevaEntradaErrorViewModelArgs args = new()
					{
						EsCuentaConfianza = InputParameter.EsCuentaConfianza						
					};
					await _navigationService.Navigate<AgendaCuentasNuevaEntradaErrorViewModel, AgendaCuentasNuevaEntradaErrorViewModelArgs>(args);
				}

			}
			catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }                
        }

        /// <summary>
        /// Flips the signing-key visibility flag on every execution; VisualizarClaveSMSCommand does
        /// the same for the SMS key.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

		private IMvxCommand visualizarClaveFirmaCommand;

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

		public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

		private IMvxCommand visualizarClaveSMSCommand;

		private void ExecuteVisualizarClaveSMSCommand()
		{
			ClaveSMSVisible = !ClaveSMSVisible;
		}

		private bool claveFirmaVisible;
		public bool ClaveFirmaVisible
		{
			get => claveFirmaVisible;
			set => SetProperty(ref claveFirmaVisible, value);
		}

		private bool claveSMSVisible;
		public bool ClaveSMSVisible
		{
			get => claveSMSVisible;
			set => SetProperty(ref claveSMSVisible, value);
		}

		private IMvxAsyncCommand _reenviarSMSCommand;
		/// <summary>
		/// CanExecuteReenviarSMSCommand always returns true, so this view model never disables
		/// resending.
		/// </summary>
		public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand()));


		private async Task ExecuteReenviarSMSCommand()
		{
			try
			{
				IsBusy = true;
				await Task.Delay(100);
				// Firma is dereferenced without a null check here, unlike CanExecuteFirmarCommand;
				// any exception goes to HandleTalvotixError with false.
				await Firma.ReenviarSMS();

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
        private bool CanExecuteReenviarSMSCommand()
		{
			return true;
		}

		public override async Task<bool> OnCancelRequested()
		{
			// If the user declines the localized confirmation, the method returns false and the
			// wizard stays open.
			if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
			{
				// Only an operation that got an id is reported as manually cancelled. Any
				// exception from that call is swallowed, so the wizard still closes.
				if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
				{
					try
					{
						OperacionFirmaFinalizar operacionFirmaFinalizar = new OperacionFirmaFinalizar
						{
							ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
							OperacionId = Firma.IdOperacion,
						};

						await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().FinalizarOperacionAltaBeneficiario(operacionFirmaFinalizar.ToServiceRequest());

					}
					catch
					{ }
				}
				// The method returns the result of applying a CloseWizardPresentationHint built
				// with false.
				return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
			}
			return false;
		}

	}

}
