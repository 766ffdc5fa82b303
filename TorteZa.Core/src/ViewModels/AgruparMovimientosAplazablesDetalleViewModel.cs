/*
 * Displays the loan formalization details for a set of deferred movements, and allows moving on to
 * the signing step only after a three-step sequence. Initialize copies the account alias and the
 * movement list from the wizard input, then formats each display field from the deferral manager's
 * formalization data. Opening the pre-contract downloads and shows a PDF and records that it was
 * read, which sets PrecontratoLeido. That enables toggling PrecontratoAceptado, which in turn
 * enables AplazarMovimientosCommand to navigate to the signing view model with the movements, term
 * and amount.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class AgruparMovimientosAplazablesDetalleViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesDetalleViewModelArgs>
	{

		#region Campos y propiedades de solo lectura
		protected readonly IAplazarOperacionManager _aplazarOperacionesManager;
		protected readonly IDocumentManager _documentManager;
		protected readonly IPrestamosIberManager _prestamosManager;
		protected override bool IsNonReturnableCheckpoint => false;
		public override bool UsarAspaParaCancelar => true;
		/// <summary>
		/// Starts as an empty list, but Initialize overwrites it with the input's list, which is
		/// null when InputParameter or its list is null.
		/// </summary>
		private List<AgruparMovimientoItemViewModel> _movimientosAplazados = new List<AgruparMovimientoItemViewModel>();
		#endregion

		/// <summary>
		/// The three managers are resolved from the MvvmCross IoC container here, so each must be
		/// registered before this view model is constructed.
		/// </summary>
		public AgruparMovimientosAplazablesDetalleViewModel()
		{
			_aplazarOperacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
			_documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
			_prestamosManager = MvvmCross.Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
		}

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				// The finally block clears IsBusy whether loading succeeds or fails.
				IsBusy = true;

				Title =  GetLocalizedText("Title");

				this.Nombrecuenta = InputParameter?.CuentaSeleccionada?.Alias;
				this.MovimientosAplazados = InputParameter?.MovimientosAplazados;

				// This call is synchronous. A null result or any exception while formatting the
				// fields below lands in the catch, which reports the error and navigates back.
				var datos = _aplazarOperacionesManager.GetDatosFormalizacionPrestamo();

				this.NumeroCuentaOrigen = datos.NumeroCuentaOrigen;
				this.Concepto = datos.Concepto;
				// The format follows the current culture. Periods are stripped and the text is
				// lowercased, so an abbreviated month written with a trailing period appears
				// without it, in lowercase.
				this.FechaOperacion = datos.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
				// The total amount and the monthly fee share the same currency, datos.Moneda.
				this.ImporteTotalAplazado = new AmountViewModel(datos.Importe, datos.Moneda);
				// For example, a PlazoMeses of 12 becomes "12 meses". This formatted text, not the
				// number, is what AplazarMovimientosCommand later passes on as Plazo.
				this.NumeroPlazos = $"{datos.PlazoMeses} meses";
				this.Interes = $"{datos.TipoInteres}%";
				this.TAE = $"{datos.TAE}%";
				this.CuotaMensual = new AmountViewModel(datos.CuotaMensual, datos.Moneda);
				this.Comision = datos.ComisionApertura;
				this.FormaPago = datos.FormaPago;
				this.TipoInteresDemora = $"{datos.InteresDemora}%";
				this.NumeroCuentaAsociada = datos.NumeroCuentaAsociada;


			}
			catch (Exception exc)
			{
				// Unlike the command handlers, a failure here navigates back, because the screen
				// has no data to show.
				await HandleTalvotixError(exc, navigateBack: true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}


		#region Propiedades
		private string _nombreCuenta;
		public string Nombrecuenta
		{
			get => _nombreCuenta;
			set => this.SetProperty(ref _nombreCuenta, value);
		}

        public List<AgruparMovimientoItemViewModel> MovimientosAplazados
        {
            get => _movimientosAplazados;
            set => this.SetProperty(ref _movimientosAplazados, value);
        }

        private string _numeroCuentaOrigena;
        public string NumeroCuentaOrigen
		{
			get { return _numeroCuentaOrigena; }
			set => this.SetProperty(ref _numeroCuentaOrigena, value);
		}

		private string _concepto;
		public string Concepto
		{
			get { return _concepto; }
			set => this.SetProperty(ref _concepto, value);
		}

		private string _fechaOperacion;
		public string FechaOperacion 
		{
			get { return _fechaOperacion; }
			set => this.SetProperty(ref _fechaOperacion, value);
		}

		private AmountViewModel _importeTotalAplazado;
		public AmountViewModel ImporteTotalAplazado
		{
			get { return _importeTotalAplazado; }
			set => this.SetProperty(ref _importeTotalAplazado, value);
		}

		private string _numeroPlazos;
		public string NumeroPlazos
		{
			get { return _numeroPlazos; }
			set => this.SetProperty(ref _numeroPlazos, value);
		}

		private string _interes;
		public string Interes
		{
			get { return _interes; }
			set => this.SetProperty(ref _interes, value);
		}

		private string _TAE;
		public string TAE
		{
			get { return _TAE; }
			set => this.SetProperty(ref _TAE, value);
		}

		private AmountViewModel _cuotaMensual;
		public AmountViewModel CuotaMensual
		{
			get { return _cuotaMensual; }
			set => this.SetProperty(ref _cuotaMensual, value);
		}

		private string _comision;
		public string Comision
		{
			get { return _comision; }
			set => this.SetProperty(ref _comision, value);
		}

		private string _formaPago;
		public string FormaPago
		{
			get { return _formaPago; }
			set => this.SetProperty(ref _formaPago, value);
		}

		private string _tipoInteresDemora;
		public string TipoInteresDemora
		{
			get { return _tipoInteresDemora; }
			set => this.SetProperty(ref _tipoInteresDemora, value);
		}

		private string _numeroCuentaAsociada;
		public string NumeroCuentaAsociada
		{
			get { return _numeroCuentaAsociada; }
			set => this.SetProperty(ref _numeroCuentaAsociada, value);
		}

		private IMvxAsyncCommand _abrirPrecontratoCommand;
		public IMvxAsyncCommand AbrirPrecontratoCommand
		{
			get
			{
				// Created once and cached. The false argument disallows concurrent execution, so a
				// second tap cannot start another download while one is still running.
				return _abrirPrecontratoCommand
				?? (_abrirPrecontratoCommand = new MvvmCross.Commands.MvxAsyncCommand(() => ExecuteAbrirPrecontratoCommand(),
									  () => CanExecuteAbrirPrecontratoCommand(), false));
			}
		}

		private async Task ExecuteAbrirPrecontratoCommand()
		{
			try
			{
				IsBusyDocumento = true;

				// The three awaits run in order: download, open, then record the reading.
				// PrecontratoLeido becomes true only if all three succeed; any failure leaves it
				// unchanged and the user stays on this screen.
				var pdfBytes = await _aplazarOperacionesManager.DescargarInformacionPrecontractual();

				// The file name carries the local date as ddMMyyyy.
				await _documentManager.OpenPdf(pdfBytes, $"pre-contrato-aplazamiento_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Información pre-contrato");

				await _prestamosManager.RegistrarPrecontratoLeido(_aplazarOperacionesManager.IdSimulacion, false);

                PrecontratoLeido = true;

            }
			catch (Exception exc)
			{
				await HandleTalvotixError(exc, navigateBack: false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
			}
			finally
			{
				// Uses IsBusyDocumento rather than IsBusy, so the document download has its own
				// busy indicator.
				IsBusyDocumento = false;
			}
		}

        private bool CanExecuteAbrirPrecontratoCommand()
        {
            return true;
        }

        private bool _precontratoLeido;
        public bool PrecontratoLeido
        {
            get => _precontratoLeido;
            set
            {
                // RaiseCanExecuteChanged runs even when the value did not change. Acceptance can
                // be toggled only once the pre-contract has been read.
                SetProperty(ref _precontratoLeido, value);

                this.AceptarPreContratoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _aceptarPreContratoCommand;
        public IMvxAsyncCommand AceptarPreContratoCommand
        {
            get
            {
                return _aceptarPreContratoCommand
                ?? (_aceptarPreContratoCommand = new MvvmCross.Commands.MvxAsyncCommand(() => ExecuteAceptarPreContratoCommand(),
                                      () => CanExecuteAceptarPreContratoCommand(), false));
            }
        }

        private async Task ExecuteAceptarPreContratoCommand()
        {
            try
            {
                // Toggles the value, so the same command both checks and unchecks acceptance.
                // Unchecking it disables AplazarMovimientosCommand again.
                PrecontratoAceptado = !PrecontratoAceptado;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAceptarPreContratoCommand()
        {
            // Nothing in this class resets PrecontratoLeido to false, so once it is read,
            // acceptance stays available.
            return this.PrecontratoLeido;
        }

        private bool _precontratoAceptado;
        public bool PrecontratoAceptado
        {
            get => _precontratoAceptado;
            set
            {
                SetProperty(ref _precontratoAceptado, value);

                // Refreshes the continue command so the view enables or disables it as acceptance
                // changes.
                this.AplazarMovimientosCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _aplazarMovimientosCommand;
        /// <summary>
        /// Exposed as IMvxCommand even though the instance is an MvxAsyncCommand that does not
        /// allow concurrent execution.
        /// </summary>
        public IMvxCommand AplazarMovimientosCommand
        {
            get
            {
                return _aplazarMovimientosCommand
                ?? (_aplazarMovimientosCommand = new MvvmCross.Commands.MvxAsyncCommand(() => ExecuteAplazarMovimientosCommand(),
                                      () => CanExecuteAplazarMovimientosCommand(), false));
            }
        }

        private async Task ExecuteAplazarMovimientosCommand()
        {
            try
            {
                // The movements and Flat are read directly from InputParameter rather than from
                // the MovimientosAplazados property; both are null when there is no input.
                var args = new AgruparMovimientosAplazablesFirmaViewModelArgs
                {
                    MovimientosAplazados = this.InputParameter?.MovimientosAplazados,
                    Plazo = this.NumeroPlazos,
                    ImporteOriginal = this.ImporteTotalAplazado,
                    Flat = this.InputParameter?.Flat

                };

                // Navigation failures are reported without navigating back, leaving the user on
                // this screen.
                await _navigationService.Navigate<AgruparMovimientosAplazablesFirmaViewModel, AgruparMovimientosAplazablesFirmaViewModelArgs>(args);

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAplazarMovimientosCommand()
        {
            // Continuing requires only acceptance, and acceptance in turn requires the
            // pre-contract to have been read.
            return this.PrecontratoAceptado;
        }


        #endregion
    }
}
