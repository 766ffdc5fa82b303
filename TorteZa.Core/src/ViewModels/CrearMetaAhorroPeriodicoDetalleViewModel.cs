/*
 * Shows the order summary for a periodic savings goal before signing, and declares the arguments
 * it is opened with. Initialize copies the holder's name and the goal's method, account,
 * frequency, amounts, names and dates into bindable properties, formatting both dates as text. It
 * then records the step 8 analytics state. ConfirmarCommand forwards the same goal, operation id
 * and Flat data to CrearMetaAhorroPeriodicoFirmaViewModel.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;


namespace TorteZa.Core.ViewModels
{
 	/// <summary>
 	/// Navigation arguments for this screen. Flat is read from them but not declared here, so it
 	/// comes from BaseViewModelArgs.
 	/// </summary>
 	public class CrearMetaAhorroPeriodicoDetalleViewModelArgs : BaseViewModelArgs
	{
		public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
    }
    public class CrearMetaAhorroPeriodicoDetalleViewModel : BaseWizardViewModel<CrearMetaAhorroPeriodicoDetalleViewModelArgs>
    {
        	/// <summary>
        	/// Created on first access by the ConfirmarCommand getter.
        	/// </summary>
        	private IMvxAsyncCommand _confirmarCommand;

			/// <summary>
			/// Backing fields for the displayed summary values, each filled once in Initialize.
			/// </summary>
			private string titular;
			private string metodo;
			private string cuentaAsociada;
			private string periodicidad;
			private AmountViewModel importe;
			private string nombreObjetivo;
			private string nombreCategoria;
			private AmountViewModel importeAhorro;
			private string fechaObjetivo;
			private string fechaInicioAportacion;

        public override bool OcultarToolbarInferior => true;

		public CrearMetaAhorroPeriodicoDetalleViewModel()
		{

		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				// Title is set before the one-second delay, so it is shown while IsBusy is still
				// true. The other fields are filled after the delay.
				Title = GetLocalizedText("Title");
                await Task.Delay(1000);

                // Reads App.Usuario without null checks, unlike the goal fields below, so a
                // missing user throws into the catch.
                Titular = App.Usuario.NombreCompleto;
                // Each goal field uses null-conditional access, so a null InputParameter or Meta
                // leaves the property null instead of throwing.
                Metodo = InputParameter?.Meta?.Metodo;
				CuentaAsociada = InputParameter?.Meta?.Iban;
				Periodicidad = InputParameter?.Meta?.Periodicidad;
				Importe = InputParameter?.Meta?.Importe;
				NombreObjetivo = InputParameter?.Meta?.Nombre;
				NombreCategoria = InputParameter?.Meta?.NombreCategoria;
				ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
				// The ?. chain also skips ToString, giving null when Meta is null. Otherwise the
				// result is a two-digit day, a two-digit month and a four-digit year, where '/'
				// becomes the current culture's date separator.
				FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
				FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");

                // Analytics is recorded only after every field is set, so an exception above skips
                // it.
                CrearMetaResumenOrden();
			}
			catch (Exception ex)
			{
                // Errors while loading the summary go to HandleTalvotixError with the same second
                // argument as the result screen's initialization.
                await HandleTalvotixError(ex, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

        #region ConfirmarCommand

        public IMvxAsyncCommand ConfirmarCommand
		{
			get
			{
				// CanExecuteConfirmarCommand always returns true, so this view model never
				// disables the command.
				_confirmarCommand = _confirmarCommand ?? new MvxAsyncCommand (ExecuteConfirmarCommand, CanExecuteConfirmarCommand);
                return _confirmarCommand;
			}
		}

		private async Task ExecuteConfirmarCommand()
		{
			try
			{
				// IdOperacion, Meta and Flat pass unchanged to the signing step. Flat can be
				// assigned because the Firma args class inherits BaseViewModelArgs.
				CrearMetaAhorroPeriodicoFirmaViewModelArgs crearMetaAhorroPeriodicoFirmaViewModelArgs = new CrearMetaAhorroPeriodicoFirmaViewModelArgs()
				{
					IdOperacion = InputParameter.IdOperacion,
					Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat
				};
                await _navigationService.Navigate<CrearMetaAhorroPeriodicoFirmaViewModel, CrearMetaAhorroPeriodicoFirmaViewModelArgs>(crearMetaAhorroPeriodicoFirmaViewModelArgs);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		private bool CanExecuteConfirmarCommand()
		{
			return true;
		}

		#endregion

		public string Titular
        {
            get => titular;
			set
			{
				SetProperty(ref titular, value);
			}
        }

		public string Metodo
        {
            get => metodo;
			set
			{
				SetProperty(ref metodo, value);
			}
        }

		public string CuentaAsociada
        {
            get => cuentaAsociada;
			set
			{
				SetProperty(ref cuentaAsociada, value);
			}
        }

        public string Periodicidad
        {
            get => periodicidad;
            set
            {
                SetProperty(ref periodicidad, value);
            }
        }

        public AmountViewModel Importe
        {
            get => importe;
			set
			{
				SetProperty(ref importe, value);
			}
        }

		public string NombreObjetivo
        {
            get => nombreObjetivo;
			set
			{
				SetProperty(ref nombreObjetivo, value);
			}
        }

		public string NombreCategoria
        {
            get => nombreCategoria;
			set
			{
				SetProperty(ref nombreCategoria, value);
			}
        }

		public AmountViewModel ImporteAhorro
        {
            get => importeAhorro;
			set
			{
				SetProperty(ref importeAhorro, value);
			}
        }

		public string FechaObjetivo
        {
            get => fechaObjetivo;
			set
			{
				SetProperty(ref fechaObjetivo, value);
			}
        }

		public string FechaInicioAportacion
        {
            get => fechaInicioAportacion;
			set
			{
				SetProperty(ref fechaInicioAportacion, value);
			}
        }

		#region DataLayer

		/// <summary>
		/// Returns null. The state for this screen is sent by CrearMetaResumenOrden, called from
		/// Initialize.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

		/// <summary>
		/// Sends step 8, status en curso and event 8 with the transaction id, only when
		/// InputParameter is set. The process name is the literal crear meta rather than a value
		/// taken from Flat.
		/// </summary>
		private void CrearMetaResumenOrden()
		{
			if (InputParameter != null)
			{
                TrackState(new DataLayerBuilder()
                        .WithSubsections("mis finanzas", "mis metas","crear meta", "8 resumen orden", "", "")
                        .WithProcessStep("8")
                        .WithProductType("cuentas")
                        .WithProcessTerm("periodico")
                        .WithProductCode(InputParameter?.Flat?.ProductCode)
                        .WithProcessType("operativa cliente")
                        .WithProductName(InputParameter?.Flat?.ProductName)
                        .WithProcessStatus("en curso")
                        .WithProcessName("crear meta")
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithEvent(8, InputParameter?.Flat?.TransactionId)
                        .Build());
			}
		}


		#endregion
    }
}
