/*
 * Runs the signing step of the transfer cancellation. Initialize tracks step 4, then builds a
 * FirmaIdentidadViewModel from the operation's OperacionFirmaIniciar and gives it this view
 * model's sign and SMS-resend commands. A successful Firma.Firmar result goes to
 * OnFinalizarFirmarOk, which calls FinalizarAnularTransferencia and opens either the confirmation
 * screen or the error screen. A FirmaIdentidadException goes to OnFinalizarFirmarError, which
 * always ends on the error screen. Each outcome is recorded through TrackState.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class AnularTransferenciaFirmaViewModelArgs
	{
		public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
		public string TransactionID { get; set; }
		public string ProcessOrigin { get; set; }
	}
	public class AnularTransferenciaFirmaViewModel : BaseReturnableWizardViewModel<AnularTransferenciaFirmaViewModelArgs>
	{
		/// <summary>
		/// Resolved once in the constructor from the IoC container, so a registration for
		/// ITransferenciasManager must exist before this view model is created.
		/// </summary>
		private ITransferenciasManager _transferenciasManager;
		/// <summary>
		/// Stays null until InicializarOperacion runs, and CanExecuteFirmarCommand reports false
		/// while it is null.
		/// </summary>
		private FirmaIdentidadViewModel _firma;
		protected override bool IsNonReturnableCheckpoint => true;

		public override bool UsarAspaParaCancelar => true;

		public FirmaIdentidadViewModel Firma
		{
			get => _firma;
			set => SetProperty(ref _firma, value);
		}

		public AnularTransferenciaFirmaViewModel()
		{
			_transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// Tracking runs before InicializarOperacion, so the step-4 state is sent even when
				// setting up the signature fails.
				FirmaFlat();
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

		public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));
		private IMvxAsyncCommand _firmarCommand;

		private async Task ExecuteFirmarCommand()
		{
			try
			{
				IsBusy = true;
				// A null result ends the command silently, with no navigation or tracking.
				var operacionFirmaFinalizar = await Firma.Firmar();
				if (operacionFirmaFinalizar != null)
				{
					await OnFinalizarFirmarOk(operacionFirmaFinalizar);
				}
			}
			catch (FirmaIdentidadException ex)
			{
				_log.LogDebug("Error firmando " + ex.Message);
				ConfirmacionErrorPinFlat(ex?.GetType()?.Name, ex.Message);
				// The exception carries the OperacionFirmaFinalizar that the error path reports by
				// its ErrorCode and ErrorText.
				await OnFinalizarFirmarError(ex.OperacionFirmaFinalizar);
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

			// Needs InputParameter and its DatosOperacionTransferencia to be non-null. Wiring this
			// view model's commands into the child makes the child's buttons run
			// ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
			Firma = FirmaIdentidadViewModel.GetInstance(InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("Firma"));
			Firma.FirmarCommand = FirmarCommand;
			Firma.ReenviarSMSCommand = ReenviarSMSCommand;
			await Firma.InicializarFirma();

		}

		public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
		{
			try
			{
				// A response with Error false leads to step-5 tracking, an optional
				// IFileService.DeletePrivateData call, and navigation to confirmation with the
				// same operation data. Otherwise the response's Titulo and Mensaje are tracked and
				// the error screen opens without arguments.
				var response = await _transferenciasManager.FinalizarAnularTransferencia(operacionFirmaFinalizar);

				if (!response.Error)
				{
					OperacionOkFlat();

					Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateData();

					AnularTransferenciaConfirmacionViewModelArgs arg = new()
					{
						DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia
					};

					await _navigationService.Navigate<AnularTransferenciaConfirmacionViewModel, AnularTransferenciaConfirmacionViewModelArgs>(arg);
					
				}
				else
				{
					ConfirmacionErrorPinFlat(response.Titulo, response.Mensaje);
					await _navigationService.Navigate<AnularTransferenciaErrorViewModel>();
				}
			}
			catch (Exception ex)
			{
				// Exceptions are tracked by type name and message before HandleTalvotixError runs,
				// so the analytics record does not depend on the handler.
				ConfirmacionErrorPinFlat(ex?.GetType()?.Name, ex.Message);
				await HandleTalvotixError(ex, false);
				return;
			}
		}

		public async Task OnFinalizarFirmarError(OperacionFirmaFinalizar operacionFirmaFinalizar)
		{

			// Starts as the localized text and is replaced by the backend's FriendlyMessage only
			// when that is not null or empty.
			var mensajeError = GetLocalizedText("MensajeError");
			try
			{
				try
				{

					// Only JaltatixBackendException is handled here. Other exceptions propagate,
					// but the finally block still navigates first.
					await _transferenciasManager.FinalizarAnularTransferencia(operacionFirmaFinalizar);
				}
				catch (JaltatixBackendException ex)
				{

					if (!string.IsNullOrEmpty(ex.FriendlyMessage))
					{
						mensajeError = ex.FriendlyMessage;
					}
				}
			}
			finally
			{
				// Runs whatever FinalizarAnularTransferencia did. The error screen is opened
				// first, then the signature's ErrorCode and ErrorText are tracked.
				await _navigationService.Navigate<AnularTransferenciaErrorViewModel>();
				ConfirmacionErrorPinFlat(operacionFirmaFinalizar.ErrorCode, operacionFirmaFinalizar.ErrorText);
			}
		}



		public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));
		private IMvxAsyncCommand reenviarSMSCommand;

		private async Task ExecuteReenviarSMSCommand()
		{
			try
			{
				IsBusy = true;
				// Waits 100 ms with IsBusy already raised before Firma resends the SMS.
				await Task.Delay(100);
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
		/// <summary>
		/// Records step 4 with status "en curso" and event 4, both tied to the TransactionID
		/// argument.
		/// </summary>
		public void FirmaFlat()
		{

			TrackState(new DataLayerBuilder()
				.WithSubsections("anular transferencia", "4 firma")
				.WithProcessStep("4")
				.WithTransactionID(InputParameter?.TransactionID)
				.WithProcessType("operativa cliente").WithProcessName("anular transferencia")
				.WithProcessStatus("en curso").WithProcessOrigin(InputParameter?.ProcessOrigin).
				WithEvent(4, InputParameter?.TransactionID)
				.Build());
		}
		/// <summary>
		/// Records step 5 with status "completado" and event 13 for the same TransactionID.
		/// </summary>
		public void OperacionOkFlat()
		{
			TrackState(new DataLayerBuilder()
				.WithSubsections("anular transferencia", "5 operacion ok")
				.WithProcessStep("5")
				.WithTransactionID(InputParameter?.TransactionID)
				.WithProcessType("operativa cliente")
				.WithProcessName("anular transferencia")
				.WithProcessStatus("completado")
				.WithProcessOrigin(InputParameter?.ProcessOrigin).
				WithEvent(13, InputParameter?.TransactionID)
				.Build());
		}
		/// <summary>
		/// Builds the content type by concatenation, so a null nombre yields "error:" and
		/// "FirmaIdentidadException" yields "error:FirmaIdentidadException". A null mensaje becomes
		/// an empty subsection.
		/// </summary>
		public void ConfirmacionErrorPinFlat(string nombre, string mensaje)
		{

			TrackState(new DataLayerBuilder().WithPageContentType("error:" + nombre)
				.WithSubsections("anular transferencia", "error", mensaje ?? "")
				.WithTransactionID(InputParameter?.TransactionID)
				.WithProcessType("operativa cliente").WithProcessName("anular transferencia")
				.WithProcessOrigin(InputParameter?.ProcessOrigin)
				.Build());

		}
		/// <summary>
		/// Returns no dictionary; tracking for this screen goes through the *Flat methods.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}
	}
}
