/*
 * Signing step of the securities account opening. Initialize asks IAltaCuentaValoresManager to
 * start the operation, builds a FirmaIdentidadViewModel from the returned signing URL and records
 * step 4 for analytics. The signing view model is wired to this screen's FirmarCommand, so signing
 * runs ExecuteFirmarCommand. That command calls Firma.Firmar and then finalizes the operation with
 * the returned token and second factor. A finalized signature clears a cached product file and
 * moves to the confirmation screen with the new account number; any other state is recorded, shown
 * in an alert and sends the user home.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
namespace TorteZa.Core.ViewModels;

public class AltaCuentaValoresFirmaViewModelArgs : BaseViewModelArgs
{
	public Guid IdOperacion { get; set; }

	public AltaCuentaItemViewModel Data { get; set; }
}

public class AltaCuentaValoresFirmaViewModel : BaseReturnableWizardViewModel<AltaCuentaValoresFirmaViewModelArgs>
{
	/// <summary>
	/// Null until InicializarOperacion succeeds, which keeps FirmarCommand disabled.
	/// </summary>
	private FirmaIdentidadViewModel _firma;
	private IMvxAsyncCommand _firmarCommand;
	private IMvxCommand? visualizarClaveFirmaCommand;
	private IMvxCommand? visualizarClaveSMSCommand;
	/// <summary>
	/// Toggled by VisualizarClaveFirmaCommand; the firma and SMS visibility flags change
	/// independently.
	/// </summary>
	private bool claveFirmaVisible;
	public bool ClaveFirmaVisible {
		get { return claveFirmaVisible; }
                set { SetProperty(ref claveFirmaVisible, value); }
	}
	private bool claveSMSVisible;
	public bool ClaveSMSVisible {
		get { return claveSMSVisible; }
                set { SetProperty(ref claveSMSVisible, value); }
	}

	protected override bool IsNonReturnableCheckpoint => true;
	public override bool UsarAspaParaCancelar => true;
	
	public AltaCuentaValoresFirmaViewModel() : base()
	{
	}

	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;

			Title = GetLocalizedText(nameof(Title));
			
			await InicializarOperacion();
			
			// Also runs when InicializarOperacion returned early after a start error, so step 4 is
			// recorded in that case too.
			RegistrarFirmar();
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

	public FirmaIdentidadViewModel Firma
	{
		get { return _firma; }
		set { SetProperty(ref _firma, value); }
	}

	public IMvxAsyncCommand FirmarCommand
	{
		get
		{
			_firmarCommand = _firmarCommand ?? new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);
			return _firmarCommand;
		}
	}

	private async Task ExecuteFirmarCommand()
	{
		try
		{
			IsBusy = true;

			// A null response ends the command without finalizing or navigating.
			var respuestaFirma = await Firma.Firmar();

			if (respuestaFirma != null)
				await OnFinalizarFirmarOk(respuestaFirma);
		}
		catch (FirmaIdentidadException ex)
		{
			// The exception carries the signing result, and its error code, text, second factor
			// and token go to the same finalize call used on success.
			_log.LogDebug("Error firmando " + ex.Message);
			var _altaCuentaValoresManager =
				Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
			var request = new FinalizarOperacionRequest
			{
				ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
				ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
				OperacionId = InputParameter.IdOperacion.ToString(),
				SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
				Token = ex.OperacionFirmaFinalizar.FirmaToken
			};
			// The finalize call is wrapped as a callback and handed to Firma together with the
			// screen title, instead of being awaited here.
			await Firma.OnFinalizarFirmarError(async () =>
			{
				await _altaCuentaValoresManager.FinalizarAltaCuentaValores(request);
			}, Title);
		}
		catch (Exception ex)
		{
			// Other failures reach the error handler with false as the second argument, whereas
			// Initialize passes true.
			await HandleTalvotixError(ex, false);
		}
		finally
		{
			IsBusy = false;
		}
	}

	private bool CanExecuteFirmarCommand()
	{
		// Enabled only once Firma exists and reports that it can sign.
		return Firma != null && Firma.CanExecuteFirmar();
	}
	
	public async Task InicializarOperacion()
	{
		var _altaCuentaValoresManager =
			Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
		var requestInicializarOperacion = new IniciarAltaCuentaValoresRequest
		{
			IdOperacion = InputParameter.IdOperacion
		};

		var responseInicializarOperacion =
			await _altaCuentaValoresManager.IniciarAltaCuentaValores(requestInicializarOperacion);

		// On a start error, the server message is shown, the user is sent home and Firma is never
		// created.
		if (responseInicializarOperacion.Error)
		{
			await _navigationService.ShowAlertDialogAsync(responseInicializarOperacion.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));

			await _navigationService.Navigate<HomeResumenViewModel>();
			return;
		}

		// Error is false here because the error case has already returned above.
		var operacionFirmaIniciar = new OperacionFirmaIniciar
		{
			Error = responseInicializarOperacion.Error,
			Mensaje = responseInicializarOperacion.Mensaje,
			UrlFirma = responseInicializarOperacion.UrlFirma
		};

		Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
		// Hands this screen's command to the signing view model, so its button runs
		// ExecuteFirmarCommand and the finalization in OnFinalizarFirmarOk.
		Firma.FirmarCommand = FirmarCommand;

		await Firma.InicializarFirma();
	}
	
	public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
	{
		try
		{
			var _altaCuentaValoresManager = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
			
			var request = new FinalizarOperacionRequest
			{
				ErrorCode = operacionFirmaFinalizar.ErrorCode,
				ErrorText = operacionFirmaFinalizar.ErrorText,
				OperacionId = InputParameter.IdOperacion.ToString(),
				SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
				Token = operacionFirmaFinalizar.FirmaToken
			};
			
			// The operation id from the wizard arguments links this finalization to the operation
			// started in InicializarOperacion.
			var response = await _altaCuentaValoresManager.FinalizarAltaCuentaValores(request);
			
			// Any state other than Finalizada is handled as a failure.
			if (response.EstadoFirma == EstadoFirmaValores.Finalizada)
			{
				// Clears the private cache entry named mis_productos.txt once the account has been
				// created.
				await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("mis_productos.txt");
				
				// The new account number comes from the finalize response, not from the wizard
				// data.
				var args = new AltaCuentaValoresConfirmacionViewModelArgs
				{
					CuentaValor = response.DatosExtras.CuentaValor,
					Data = InputParameter.Data,
					IdOperacion = InputParameter.IdOperacion,
					Flat = InputParameter?.Flat
				};
				await _navigationService.Navigate<AltaCuentaValoresConfirmacionViewModel, AltaCuentaValoresConfirmacionViewModelArgs>(args);
			}
			else
			{
				// The failure message is recorded for analytics before it is shown.
				RegistrarError(response.Mensaje);
				await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
				await _navigationService.Navigate<HomeResumenViewModel>();
			}
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}
	
	public IMvxCommand VisualizarClaveFirmaCommand
	{
		get
		{
			visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
			return visualizarClaveFirmaCommand;
		}
	}

	private void ExecuteVisualizarClaveFirmaCommand()
	{
		ClaveFirmaVisible = !ClaveFirmaVisible;
	}

	public IMvxCommand VisualizarClaveSMSCommand
	{
		get
		{
			visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
			return visualizarClaveSMSCommand;
		}
	}

	private void ExecuteVisualizarClaveSMSCommand()
	{
		ClaveSMSVisible = !ClaveSMSVisible;
	}

	
	public override Dictionary<string, string>? GenerarDataLayer()
        {
               	return null;
        }

        /// <summary>
        /// Marks step 4 as in progress with event 4.
        /// </summary>
        private void RegistrarFirmar()
        {
               TrackState(
                       new AdobeAnalyticsService.DataLayerBuilder()
                               .WithSubsections("valores", "alta cuenta", "4 firma", "", "", "")
                               .WithProcessStep("4")
                               .WithProductType("valores")
                               .WithProductCode(InputParameter?.Flat?.ProductCode)
                               .WithProcessType("contratacion")
                               .WithProcessName("alta cuenta valores")
                               .WithProcessStatus("en curso")
                               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                               .WithTransactionID(InputParameter?.Flat?.TransactionId)
                               .WithEvent(4, InputParameter?.Flat?.TransactionId)
                               .Build()
               );
        }
        
        /// <summary>
        /// Puts the failure message both in the page content type, prefixed with "error:", and in
        /// the fourth subsection.
        /// </summary>
        private void RegistrarError(string error)
        {
               TrackState(
                       new AdobeAnalyticsService.DataLayerBuilder()
                               .WithPageContentType("error:" + error)
                               .WithSubsections("valores", "alta cuenta", "error", error, "", "")
                               .WithProductType("valores")
                               .WithProductCode(InputParameter?.Flat?.ProductCode)
                               .WithProcessType("contratacion")
                               .WithProcessName("alta cuenta valores")
                               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                               .WithTransactionID(InputParameter?.Flat?.TransactionId)
                               .Build()
               );
        }
}
