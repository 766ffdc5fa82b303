/*
 * Shows the closing summary of a transfer. Initialize copies the operation data from the arguments
 * into bindable properties, turns dates and the operation number into strings, and records a
 * completed-process analytics event. Both the return command and back navigation close the whole
 * wizard rather than going back a step.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Carries the finished operation into the summary screen.
	/// </summary>
	public class TraspasosResumenViewModelArgs : BaseViewModelArgs
	{
		public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
	}

	public class TraspasosResumenViewModel : BaseReturnableWizardViewModel<TraspasosResumenViewModelArgs>
	{
		/// <summary>
		/// Created lazily on first access of VolverAInicioCommand.
		/// </summary>
		IMvxAsyncCommand _volverAInicioCommand;

		protected override bool IsNonReturnableCheckpoint => true;

		public override bool UsarAspaParaCancelar => true;

		public TraspasosResumenViewModel()
		{


		}

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				this.IsBusy = true;
				this.Title = GetLocalizedText("Title");
				// When the arguments or the operation data are null, every property keeps its
				// default value and no analytics event is sent.
				if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
				{
					this.Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
					this.Concepto = InputParameter.DatosOperacionTransferencia.Concepto;
					this.CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
					this.CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
					this.Importe = InputParameter.DatosOperacionTransferencia.Importe;
                    this.OperacionFirmaIniciar = InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar;
					// The "/" in the custom format is the current culture's date separator, so the
					// result follows the day/month/four-digit-year layout with that separator.
					this.FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MM/yyyy");
					// FechaValor is nullable. If it is empty, the shown value date stays empty.
					this.FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MM/yyyy");
					// NumOperacion is converted with its own ToString, so the display matches that
					// type's default text.
					this.NumeroOperacion = InputParameter.DatosOperacionTransferencia.NumOperacion.ToString();
					// The commission is always a fixed zero in euros and is not taken from the
					// operation data.
					this.Comision = new AmountViewModel(0, "€");
					// Fecha is the device's local date at the moment Initialize runs, not the
					// operation date.
					this.Fecha = DateTime.Now.ToString("dd/MM/yyyy");
					ResumenOperacionRepetirFlat();
				}
            }
			catch (Exception ex)
			{
	
				// Initialization errors go to HandleTalvotixError with true, and IsBusy is still
				// reset in finally.
				await this.HandleTalvotixError(ex, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		public IMvxAsyncCommand VolverAInicioCommand =>
						_volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => {
							await ExecuteVolverAInicioCommand();
						}, () => {
							return CanExecuteVolverAInicioCommand();
						}));

		private async Task ExecuteVolverAInicioCommand()
		{
			try
			{
				// Closes the whole wizard and does not return to earlier steps.
				await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
			}
			catch (Exception ex)
			{

				await this.HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteVolverAInicioCommand()
		{
			// Always enabled: the summary screen has no condition for leaving.
			return true;
		}

		string _beneficiario;
		public string Beneficiario
		{
			get { return _beneficiario; }
			set
			{
				SetProperty(ref _beneficiario, value);
			}
		}
		string _concepto;
		public string Concepto
		{
			get { return _concepto; }
			set
			{
				SetProperty(ref _concepto, value);
			}
		}
		string _cuentaAbono;
		public string CuentaAbono
		{
			get { return _cuentaAbono; }
			set
			{
				SetProperty(ref _cuentaAbono, value);
			}
		}
		string _cuentaCargo;
		public string CuentaCargo
		{
			get { return _cuentaCargo; }
			set
			{
				SetProperty(ref _cuentaCargo, value);
			}
		}

		AmountViewModel _importe;
		public AmountViewModel Importe
		{
			get { return _importe; }
			set
			{
				SetProperty(ref _importe, value);
			}
		}

		AmountViewModel _comision;
		public AmountViewModel Comision
		{
			get { return _comision; }
			set
			{
				SetProperty(ref _comision, value);
			}
		}

		string _fechaOperacion;
		public string FechaOperacion
		{
			get { return _fechaOperacion; }
			set { SetProperty(ref _fechaOperacion, value); }
		}
		string _fechaValor;
		public string FechaValor
		{
			get { return _fechaValor; }
			set { SetProperty(ref _fechaValor, value); }
		}

		OperacionFirmaIniciar _operacionFirmaIniciar;
		public OperacionFirmaIniciar OperacionFirmaIniciar
		{
			get { return _operacionFirmaIniciar; }
			set { SetProperty(ref _operacionFirmaIniciar, value); }
        }

		private string fecha;
		public string Fecha
		{
			get { return fecha; }
			set { SetProperty(ref fecha, value); }
		}
		private string numeroOperacion;
		public string NumeroOperacion
		{
			get { return numeroOperacion; }
			set { SetProperty(ref numeroOperacion, value); }
		}

		/// <summary>
		/// Back navigation closes the whole wizard as well, so the user cannot return to the
		/// completed signing step.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
		}


		public override Dictionary<string, string> GenerarDataLayer()
		{
			// Returns null; this screen's analytics are sent by ResumenOperacionRepetirFlat.
			return null;
		}

		/// <summary>
		/// Sends an empty process step with status "completado" and event 13, the same event number
		/// the signing screen sends on success.
		/// </summary>
		private void ResumenOperacionRepetirFlat()
		{
			TrackState(new DataLayerBuilder()
					.WithSubsections("traspaso", "resumen de operacion finalizada", "", "", "", "")
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProductType("cuentas")
					.WithProcessStep("")
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithProcessStatus("completado")
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithEvent(13, InputParameter?.Flat?.TransactionId)
					.Build());
		}
	}
}
