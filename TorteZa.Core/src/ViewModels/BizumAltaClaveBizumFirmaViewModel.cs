/*
 * Drives the signing step that registers the Bizum key. Initialize starts a user-management
 * operation from the stored Bizum profile and the PIN handed over in the arguments. It then either
 * opens the error screen or builds a FirmaIdentidadViewModel from the returned signing URL. That
 * signing view reuses this view model's FirmarCommand and ReenviarSMSCommand, so its actions come
 * back here. A successful signature finalizes the operation and leads to the confirmation screen,
 * while a FirmaIdentidadException finalizes it with the error data instead. Both finalize paths
 * read the operation id kept in responseIniciar, so InicializarOperacion must have completed
 * before either runs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using TorteZa.Core.Presenters;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
	public class BizumAltaClaveBizumFirmaViewModel : BaseReturnableWizardViewModel<BizumAltaClaveBizumFirmaViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;

		/// <summary>
		/// Result of the start call, kept so both finalize requests can send its IdOperacion as
		/// text; it stays null if Initialize failed before the call returned.
		/// </summary>
		private IniciarOperacionResponse responseIniciar;

		private FirmaIdentidadViewModel _firma;
		private IMvxAsyncCommand _firmarCommand;
		private IMvxCommand visualizarClaveFirmaCommand;

		private IMvxCommand visualizarClaveSMSCommand;

		public BizumAltaClaveBizumFirmaViewModel()
			: base()
        {
        }

        /// <summary>
        /// Errors while starting the operation go to HandleTalvotixError with the extra true flag,
        /// unlike the command handlers below, which pass none.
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

		public override bool UsarAspaParaCancelar => true;

        public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

		/// <summary>
		/// Created once and then reused; CanExecute is false while Firma is null, which holds until
		/// InicializarOperacion succeeds and stays so when the start call reports an error.
		/// </summary>
		public IMvxAsyncCommand FirmarCommand => _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

		private bool claveFirmaVisible;
		private bool claveSMSVisible;

		private async Task ExecuteFirmarCommand()
		{
			try
			{
				IsBusy = true;
				var resultadoFirma = await Firma.Firmar();
				// A null result ends the command with no finalize request sent; the finally block
				// still clears IsBusy.
				if (resultadoFirma != null)
				{
					Firma.DescripcionSMS = GetLocalizedText("Descripcion");
					await OnFinalizarFirmarOk(resultadoFirma);
				}
			}
			catch (FirmaIdentidadException fiex)
			{
				// A signing failure still finalizes the server-side operation: the error code,
				// text, second factor and token carried by the exception fill the same request
				// shape as the success path, and Firma.OnFinalizarFirmarError receives the
				// finalize call as a delegate together with the title.
				_log.LogDebug("Error firmando " + fiex.Message);
				var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
				FinalizarOperacionRequest request = new FinalizarOperacionRequest
				{
					ErrorCode = fiex.OperacionFirmaFinalizar.ErrorCode,
					ErrorText = fiex.OperacionFirmaFinalizar.ErrorText,
					OperacionId = responseIniciar.IdOperacion.ToString(),
					SegundoFactor = fiex.OperacionFirmaFinalizar.SegundoFactor,
					Token = fiex.OperacionFirmaFinalizar.FirmaToken
				};

				await Firma.OnFinalizarFirmarError(async () => await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request), Title);

				// The audit task is discarded rather than awaited, so the handler goes on without
				// waiting for the event to be recorded.
				_ = Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.ERROR_ACCESO_BIZUM).LogExceptions();

				// Returning here skips the general catch below, and the finally block still resets
				// IsBusy.
				return;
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
		private bool CanExecuteFirmarCommand()
		{
			return Firma != null && Firma.CanExecuteFirmar();
		}
		public async Task InicializarOperacion()
		{
			var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
			// The phone number from the Bizum profile is sent both as Movil and as the single
			// alias of type Movil, marked as verified; Pin is null when no arguments were given.
			IniciarGestionUsuarioCecaRequest request = new IniciarGestionUsuarioCecaRequest
			{
				TipoOperacionCeca = TipoOperacionCeca.Manual,
				Movil = App.Usuario.PerfilBizum.Movil,
				AliasUsuario = new List<AliasUsuarioDto>
				{
					new AliasUsuarioDto{TipoAlias = TipoAlias.Movil,ValorAlias = App.Usuario.PerfilBizum.Movil, ValidezAliasVerificada = true}
				},
				Iban = App.Usuario.PerfilBizum.CuentaUsuario.Iban,
				Pin = InputParameter?.Pin,
				SessionId = App.Usuario.PerfilBizum.CecaSesionId
			};
			responseIniciar = await gestionUserBizumManager.IniciarGestionUsuarioCeca(request);

            // When the error flag is set, the flow moves to the error screen with the service
            // message, and Firma is never created.
            if (responseIniciar.Error)
            {
				BizumAltaClaveBizumErrorViewModelArgs bizumErrorArgs = new BizumAltaClaveBizumErrorViewModelArgs
				{
					MensajeError = responseIniciar.Mensaje
				};
				await _navigationService.Navigate<BizumAltaClaveBizumErrorViewModel, BizumAltaClaveBizumErrorViewModelArgs>(bizumErrorArgs);
				return;
			}

			// Only the error flag, message and signing URL are passed on; Error is false here
			// because the error case has already returned.
			var responseIniciarFirma = new OperacionFirmaIniciar
			{
				Error = responseIniciar.Error,
				Mensaje = responseIniciar.Mensaje,
				UrlFirma = responseIniciar.UrlFirma
			};

			Firma = FirmaIdentidadViewModel.GetInstance(responseIniciarFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
			// The commands are attached before InicializarFirma runs, so the signing view triggers
			// this view model's handlers.
			Firma.FirmarCommand = FirmarCommand;
			Firma.ReenviarSMSCommand = ReenviarSMSCommand;
			await Firma.InicializarFirma();
		}

        /// <summary>
        /// This method catches its own errors, so a failed finalize, query or navigation is handled
        /// here and ExecuteFirmarCommand sees no exception from it.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
				var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

				var responseFinalizar = await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);

				// The audit call is fire-and-forget and runs before the signature state is
				// checked, so it happens for both outcomes.
				_ = Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.ERROR_ACCESO_BIZUM).LogExceptions();

				if(responseFinalizar.EstadoFirma == EstadoFirma.OK)
                {
					// Example: a null or Rejected response sets TieneC2Er to true, and so does any
					// exception from the query; a normal response leaves the flag as it was.
					// Navigation to the confirmation screen follows in all three cases.
					try
					{
						var responseUsuarioBizum = await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().ConsultarDatosUsuarioBizum();

						if (responseUsuarioBizum == null || responseUsuarioBizum.Rejected)
						{
							App.Usuario.PerfilBizum.TieneC2Er = true;
						}
					}
					catch(Exception)
					{
						App.Usuario.PerfilBizum.TieneC2Er = true;
					}

					await _navigationService.Navigate<BizumAltaClaveBizumConfirmacionViewModel>();
				}
				else
                {
					// Any EstadoFirma other than OK shows the error screen with the finalize
					// response's message.
					BizumAltaClaveBizumErrorViewModelArgs bizumErrorArgs = new BizumAltaClaveBizumErrorViewModelArgs
					{
						MensajeError = responseFinalizar.Mensaje
					};
					await _navigationService.Navigate<BizumAltaClaveBizumErrorViewModel, BizumAltaClaveBizumErrorViewModelArgs>(bizumErrorArgs);
				}

            }
            catch (Exception ex)
            {
				await HandleTalvotixError(ex);
			}
		}

		public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

		private void ExecuteVisualizarClaveFirmaCommand()
		{
			ClaveFirmaVisible = !ClaveFirmaVisible;
		}

		public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);

		private void ExecuteVisualizarClaveSMSCommand()
		{
			ClaveSMSVisible = !ClaveSMSVisible;
		}
		public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }

		public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

		private IMvxAsyncCommand reenviarSMSCommand;
		public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());

		private async Task ExecuteReenviarSMSCommand()
		{
			try
			{
				IsBusy = true;
				// A 100 ms pause runs before the resend request.
				await Task.Delay(100);
				await Firma.ReenviarSMS();
				// The typed SMS code is cleared only after a successful resend; if ReenviarSMS
				// throws, the old code stays.
				Firma.ClaveSms = string.Empty;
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

		private IMvxAsyncCommand _CancelarCommand;
		/// <summary>
		/// Cancel defers to OnBackNavigation, and CanExecute is always true.
		/// </summary>
		public IMvxAsyncCommand CancelarCommand => _CancelarCommand = _CancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
		private async Task ExecuteCancelarCommand()
		{
			try
			{
				await OnBackNavigation();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteCancelarCommand()
		{
			return true;
		}
	}
}
