/*
 * Summary screen opened from the confirmation step. Initialize copies the account, payer, holder
 * and address fields of the wizard data into bindable properties and stamps the current date.
 * DescargarContratoCommand and DescargarAnexoCommand each fetch a PDF for the operation id through
 * IAltaCuentaValoresManager and open it with IDocumentManager. IrAInicioCommand navigates home.
 */
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using MvvmCross;


namespace TorteZa.Core.ViewModels;

public class AltaCuentaValoresResumenViewModelArgs : BaseViewModelArgs
{
	public Guid IdOperacion { get; set; }
	public AltaCuentaItemViewModel Data { get; set; }
}

public class AltaCuentaValoresResumenViewModel : BaseReturnableWizardViewModel<AltaCuentaValoresResumenViewModelArgs>
{
	private IMvxAsyncCommand descargarContratoCommand;
	private IMvxAsyncCommand? descargarAnexoCommand;
	private IMvxAsyncCommand? _irAInicioCommand;
	private string fecha;
	private string cuenta;
	private string numCuenta;
	private string ordenante;
	private string titular;
	private string domicilio;
	
	/// <summary>
	/// This screen returns false here, while the signing and confirmation steps return true.
	/// </summary>
	protected override bool IsNonReturnableCheckpoint => false;
	public override bool UsarAspaParaCancelar => true;
	
	public AltaCuentaValoresResumenViewModel() : base()
	{
	}
	
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;

			Title = GetLocalizedText(nameof(Title));
			
			// Waits one second, with IsBusy set, before filling the fields.
			await Task.Delay(1000);
			
			// The format uses the culture's abbreviated month and date separator, and dots are
			// then removed, so a month abbreviation written as "ene." shows as "ene".
			Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
			Cuenta = InputParameter.Data.Cuenta;
			NumCuenta = InputParameter.Data.NumCuenta;
			Ordenante = InputParameter.Data.Ordenante;
			Titular = InputParameter.Data.Titular;
			// Domicilio already includes the correspondence address appended by the confirmation
			// screen.
			Domicilio = InputParameter.Data.Domicilio;
		
			// Skipped if any copy above throws, for example when Data is null.
			RegistrarResumen();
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
	
	

	public IMvxAsyncCommand DescargarContratoCommand
	{
		get
		{
			descargarContratoCommand = descargarContratoCommand ?? new MvxAsyncCommand(ExecuteDescargarContratoCommand);
			return descargarContratoCommand;
		}
	}

	private async Task ExecuteDescargarContratoCommand()
	{
		try
		{
			IsBusy = true;
			var _altaCuentaValoresManager = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
			// The response supplies both the document bytes and its file name.
			var res = await _altaCuentaValoresManager.ObtenerContratoAltaCuentaValores(InputParameter.IdOperacion);
			
			var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
			// The server's file name is prefixed with today's date as day, month and four-digit
			// year, followed by an underscore.
			await doc.OpenPdf(res.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + res.Nombre, "Contrato");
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
	
	public IMvxAsyncCommand DescargarAnexoCommand
	{
		get
		{
			descargarAnexoCommand = descargarAnexoCommand ?? new MvxAsyncCommand(ExecuteDescargarAnexoCommand);
			return descargarAnexoCommand;
		}
	}

	private async Task ExecuteDescargarAnexoCommand()
	{
		try
		{
			IsBusy = true;
			var _altaCuentaValoresManager = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
			// Same flow as the contract download, but with the annex document and its own viewer
			// title.
			var res = await _altaCuentaValoresManager.ObtenerAnexoAltaCuentaValores(InputParameter.IdOperacion);
			
			var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
			await doc.OpenPdf(res.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + res.Nombre, "Anexo al contrato");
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
	
	public IMvxAsyncCommand IrAInicioCommand
	{
		get
		{
			_irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(ExecuteIrAInicioCommand, CanExecuteIrAInicioCommand);
			return _irAInicioCommand;
		}
	}

	private async Task ExecuteIrAInicioCommand()
	{
		try
		{
			await _navigationService.Navigate<HomeResumenViewModel>();
		}
		catch(Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private bool CanExecuteIrAInicioCommand()
	{
		return true;
	}

	
	
	public string Fecha
	{
		get { return fecha; }
		set { SetProperty(ref fecha, value); }
	}

	public string Cuenta
	{
		get { return cuenta; }
		set { SetProperty(ref cuenta, value); }
	}

	public string NumCuenta
	{
		get { return numCuenta; }
		set { SetProperty(ref numCuenta, value); }
	}

	public string Ordenante
	{
		get { return ordenante; }
		set { SetProperty(ref ordenante, value); }
	}

	public string Titular
	{
		get { return titular; }
		set { SetProperty(ref titular, value); }
	}

	public string Domicilio
	{
		get { return domicilio; }
		set { SetProperty(ref domicilio, value); }
	}

	
	public override Dictionary<string, string>? GenerarDataLayer()
	{
		return null;
	}

	/// <summary>
	/// Records the summary page with event 13, without a process step or status.
	/// </summary>
	private void RegistrarResumen()
	{
		TrackState(
			new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("valores", "alta cuenta", "resumen operacion", "", "", "")
				.WithProductType("valores")
				.WithProductCode(InputParameter?.Flat?.ProductCode)
				.WithProcessType("contratacion")
				.WithProcessName("alta cuenta valores")
				.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
				.WithTransactionID(InputParameter?.Flat?.TransactionId)
				.WithEvent(13, InputParameter?.Flat?.TransactionId)
				.Build()
		);
	}
}
