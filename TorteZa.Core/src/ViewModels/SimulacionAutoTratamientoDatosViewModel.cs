/*
 * Shows the personal-data and advertising consent text and, once it is accepted, asks for the
 * insurance modalities for the simulation built in earlier steps. Initialize resolves
 * ISegurosAutoManager, loads the text into Condiciones from the car master data and tracks step 5.
 * AceptarCommand toggles Aceptado, which gates Continuar. Continuar sends a GetModalidadesRequest
 * built from DatosSeguroAuto.Simulacion. It stores any returned modalities as Presupuestos and
 * navigates to the budget step, or shows a dialog for no data, listed errors or the rejection
 * message.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.ViewModels
{

	public class SimulacionAutoTratamiendoDatosViewModelArgs : BaseViewModelArgs {
		public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
	}

	public class SimulacionAutoTratamientoDatosViewModel : BaseReturnableWizardViewModel<SimulacionAutoTratamiendoDatosViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => false;
		public override bool UsarAspaParaCancelar => true;

		public SimulacionAutoTratamientoDatosViewModel()
		{
		}

		PropiedadesFlat _flat = null;

		ISegurosAutoManager segurosAutoManager;

		string _condiciones = string.Empty;

		public override async Task Initialize()
		{
			await base.Initialize();

			// Assigned before the try, so _flat is set even if loading the text fails.
			_flat = InputParameter?.Flat;

			try
			{
				IsBusy = true;

				Title = GetLocalizedText(nameof(Title));

				// The manager is resolved here for Initialize; ExecuteContinuarCommand resolves
				// its own local instance.
				segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
				Condiciones = (await segurosAutoManager.GetDatosMaestrosAutomovil()).TextoTratamientoDatosPersonalesPublicidad;

				SimulacionAutoTratamientoFlat();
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

		public string Condiciones {
			get => _condiciones;
			set => SetProperty(ref _condiciones, value);
		}

		private IMvxAsyncCommand _aceptarCommand;
		public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand()));

		private async Task ExecuteAceptarCommand()
		{
			try
			{
				// Each tap flips the acceptance, so a second tap withdraws it and disables
				// Continuar again.
				Aceptado = !Aceptado;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "");
			}
		}

		private bool CanExecuteAceptarCommand()
		{
			return true;
		}

		/// <summary>
		/// Starts false, so Continuar is disabled until the user accepts.
		/// </summary>
		bool _Aceptado = false;
		public bool Aceptado
		{
			get => _Aceptado;
			set
			{
				SetProperty(ref _Aceptado, value);
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		private IMvxAsyncCommand _continuarCommand;
		public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				IsBusyDocumento = true;

				ISegurosAutoManager segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();

				GetModalidadesRequest request = new GetModalidadesRequest
				{
					DatosVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo,
					PreferenciasNuevaPoliza = (PreferenciasNuevaPoliza)InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza,
					PolizaVigor = InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor,
					Tomador = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador,
					Propietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario,
					Conductores = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores
				};

				var result = await segurosAutoManager.GetModalidades(request);
				// Success needs a non-null result with an empty RejectedMessage; anything else
				// goes to the error branch.
				if (result != null && string.IsNullOrEmpty(result.RejectedMessage))
				{
					// An accepted response with no modalities shows the NoDataStr message and
					// stays on this screen.
					if (result.Modalidades.Any())
					{
						InputParameter.DatosSeguroAuto.Presupuestos = result.Modalidades.ToList();

						var modelArgs = new SimulacionAutoPresupuestoViewModelArgs
						{
							Flat = _flat,
							DatosSeguroAuto = InputParameter?.DatosSeguroAuto
						};

						await _navigationService.Navigate<SimulacionAutoPresupuestoViewModel, SimulacionAutoPresupuestoViewModelArgs>(modelArgs);
					}
					else
					{
						await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("NoDataStr"), string.Empty, "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, false, false, false, TextMensajeAligment.Left);
					}
				}
				else
				{
					// Non-empty error messages are joined as bullet lines, e.g. errors "A" and "B"
					// give "* A\n* B\n"; if none has text, the rejection message is shown instead.
					string messageError = string.Empty;
					if (result?.Errores != null && result.Errores.Any())
					{
						foreach (var error in result?.Errores)
						{
							if (!string.IsNullOrEmpty(error.Mensaje))
							{
								messageError += "* " + error.Mensaje + "\n";
							}
						}
					}

					if (!string.IsNullOrEmpty(messageError))
					{
						await _navigationService.ShowConfirmationDialogAsync(messageError, string.Empty, "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, false, false, false, TextMensajeAligment.Left);
					}
					else
					{
						await _navigationService.ShowConfirmationDialogAsync(result.RejectedMessage, string.Empty, "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, false, false, false, TextMensajeAligment.Left);
					}
				}
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "");
			}
			finally
			{
				// This screen signals work through IsBusyDocumento during Continuar, while
				// Initialize uses IsBusy.
				IsBusyDocumento = false;
			}
		}

		private bool CanExecuteContinuarCommand()
		{
			return Aceptado;
		}

		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}

		/// <summary>
		/// Tracks step 5, firing event 5; ProcessRate comes from the chosen payment form and
		/// ProcessTerm from the incoming flat.
		/// </summary>
		private void SimulacionAutoTratamientoFlat()
		{
			var builder = new DataLayerBuilder();
			builder.WithSubsections("seguros", "seguro de auto", "5 condiciones", "", "", "")
				.WithProductName(InputParameter?.Flat?.ProductName)
				.WithProductArea("particulares")
				.WithProcessStep("5")
				.WithProductCode(InputParameter?.Flat?.ProductCode)
				.WithProductType("seguros")
				.WithProcessType("simulacion")
				.WithProcessName("simulacion seguro de auto")
				.WithProcessStatus("en curso")
				.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");

			var dl = builder
				.WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
				.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
				.WithTransactionID(InputParameter?.Flat?.TransactionId)
				.WithEvent(5, InputParameter?.Flat?.TransactionId)
				.Build()
				;

			TrackState(dl);
		}
	}
}
