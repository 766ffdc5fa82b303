/*
 * Final screen of the securities account opening wizard. Initialize builds the confirmation text,
 * fetches the account's correspondence data and PDF receipt through IAltaCuentaValoresManager,
 * saves the receipt to a file and records the completed step for analytics. It also fills the
 * Domicilio text inside the shared InputParameter.Data and keeps the receipt in the justificante
 * field. GuardarJustificanteCommand reopens that receipt, VerResumenCommand hands the same Data to
 * the summary screen, and CerrarCommand leaves through back navigation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MimeTypes;
namespace TorteZa.Core.ViewModels;

public class AltaCuentaValoresConfirmacionViewModelArgs : BaseViewModelArgs
{
	public string CuentaValor { get; set; }
	
	public Guid IdOperacion { get; set; }
	
	public AltaCuentaItemViewModel Data { get; set; }
}

public class AltaCuentaValoresConfirmacionViewModel : BaseReturnableWizardViewModel<AltaCuentaValoresConfirmacionViewModelArgs>
{
	protected override bool IsNonReturnableCheckpoint => true;
	public override bool UsarAspaParaCancelar => true;
	
	/// <summary>
	/// Receipt response kept from Initialize; it stays null if the call fails or has not run, and
	/// the save command then shows an error alert.
	/// </summary>
	private GetJustificanteValoresResponse justificante;

	private IMvxAsyncCommand? _guardarJustificanteCommand;
	private IMvxAsyncCommand? _verResumenCommand;
	private IMvxAsyncCommand? cerrarCommand;
	private string filepath;
	private string descripcionConfirmacion;
	
	public AltaCuentaValoresConfirmacionViewModel() : base()
	{
	}
	
	public override async Task Initialize()
	{
		await base.Initialize();
		
		try
		{
			IsBusy = true;
			
			Title = GetLocalizedText(nameof(Title));
			// The localized template receives the account number as its first format argument, so
			// a "{0}" placeholder shows the new account.
			DescripcionConfirmacion = string.Format(GetLocalizedText(nameof(DescripcionConfirmacion)), InputParameter.CuentaValor);
			
			var _managerValores = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
			var result = await _managerValores.GetInformacionCuentaValores(InputParameter.CuentaValor);
			
			if (result != null && result.DatosCorrespondencia != null)
			{
				foreach(var dato in result.DatosCorrespondencia)
				{
					// Each correspondence item is appended, with a trailing space, to whatever
					// Domicilio already holds; items "Calle A" and "1" on an empty value give
					// "Calle A 1 ". Because this writes into InputParameter.Data, the summary
					// screen later shows the same text.
					InputParameter.Data.Domicilio = InputParameter.Data.Domicilio + dato + " ";
				}
			}
			
			GetJustificanteValoresRequest getJustificanteValoresRequest = new GetJustificanteValoresRequest
			{
				TipoAccion = TipoAccionValores.Alta,
				IdOperacion = InputParameter.IdOperacion.ToString(),
				Cuenta = InputParameter.CuentaValor,
				TipoOperacion = TipoOperacionValores.AltaCuenta
			};
			justificante = await _managerValores.GetJustificanteCuentaValores(getJustificanteValoresRequest);
			var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
			
			
			// Only a response with content bytes is written to disk; otherwise Filepath keeps its
			// previous value.
			if(justificante != null && justificante.Justificante != null)
			{
				Filepath = await doc.SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);
			}
			// Reached only when every step above succeeded; an exception skips the analytics
			// record and goes to the error handler.
			RegistrarConfirmacion();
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

	public IMvxAsyncCommand GuardarJustificanteCommand
	{
		get
		{
			// Created on first access and then reused, so every binding gets the same command
			// instance.
			_guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(ExecuteGuardarJustificanteCommand, CanExecuteGuardarJustificanteCommand);
			return _guardarJustificanteCommand;
		}
	}

	private async Task ExecuteGuardarJustificanteCommand()
	{
		try
		{
			// Opens the receipt from the bytes held in memory rather than from Filepath. The file
			// name is a fixed prefix plus today's date as day, month and four-digit year with no
			// separators.
			if(justificante != null && justificante.Justificante != null)
			{
				var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
				var fileName = "JustificanteAlta";
				await doc.OpenPdf(justificante.Justificante, fileName + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Alta Cuenta de Valores");
			}
			else
				await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private bool CanExecuteGuardarJustificanteCommand()
	{
		return true;
	}

	public IMvxAsyncCommand VerResumenCommand
	{
		get
		{
			_verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand);
			return _verResumenCommand;
		}
	}

	private async Task ExecuteVerResumenCommand()
	{
		try
		{
			// Passes on the Data already extended with the correspondence address, together with
			// the same operation id and analytics context.
			var args = new AltaCuentaValoresResumenViewModelArgs
			{
				Data = InputParameter.Data,
				IdOperacion = InputParameter.IdOperacion,
				Flat = InputParameter?.Flat
			};
			await _navigationService.Navigate<AltaCuentaValoresResumenViewModel, AltaCuentaValoresResumenViewModelArgs>(args);
		}
		catch(Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private bool CanExecuteVerResumenCommand()
	{
		return true;
	}
	
	public override Task OnBackNavigation()
	{
		return base.OnBackNavigation();
	}
	
	public IMvxAsyncCommand CerrarCommand
	{
		get
		{
			cerrarCommand = cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand);
			return cerrarCommand;
		}
	}

	private async Task ExecuteCerrarCommand()
	{
		await OnBackNavigation();
	}
	
	public string Filepath
	{
		get { return filepath; }
		set { SetProperty(ref filepath, value); }
	}
	
	public string DescripcionConfirmacion
	{
		get { return descripcionConfirmacion; }
		set { SetProperty(ref descripcionConfirmacion, value); }
	}

	
	
	/// <summary>
	/// Supplies no data layer; this screen's analytics are sent by RegistrarConfirmacion through
	/// TrackState.
	/// </summary>
	public override Dictionary<string, string>? GenerarDataLayer()
	{
		return null;
	}
	
	private void RegistrarConfirmacion()
	{
		// Marks step 5 as completed with event 13. Flat is read null-safely, so a missing Flat
		// sends a null product code, origin and transaction id.
		TrackState(
			new AdobeAnalyticsService.DataLayerBuilder()
			.WithSubsections("valores", "alta cuenta", "5 operacion ok", "", "", "")
			.WithProcessStep("5")
			.WithProductType("valores")
			.WithProductCode(InputParameter?.Flat?.ProductCode)
			.WithProcessType("contratacion")
			.WithProcessName("alta cuenta valores")
			.WithProcessStatus("completado")
			.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
			.WithTransactionID(InputParameter?.Flat?.TransactionId)
			.WithEvent(13, InputParameter?.Flat?.TransactionId)
			.Build()
		);
	}
}
