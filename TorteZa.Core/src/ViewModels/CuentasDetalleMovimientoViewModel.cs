/*
 * Shows the detail of one account movement, taking the account and the movement from the
 * navigation arguments. Initialize runs in a fixed order: it looks up attached documents, builds
 * the amount and balance view models, loads deferral operations and the deferral card, then
 * composes the share text. The share text comes last because it reads Saldo, NumeroCuenta and
 * TextNumeroProducto, which InitMovimientoCuenta sets. Properties notify through SetProperty so
 * the view follows each step, documents open as PDFs, and two commands navigate to the deferral
 * screens.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using MvvmCross;
using MvvmCross.ViewModels;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using System.Net.Http;
using System.Threading.Tasks;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
	public class CuentasDetalleMovimientoViewModel : BaseOperativesViewModel<CuentasDetalleMovimientoViewModelArgs>
	{
		#region Servicios

		private readonly IDocumentManager _documentManager;
        private readonly IProductsManager _productManager;
        private readonly IAplazarOperacionManager _aplazarOperacionManager;

		// --------------------------------------------------------------------
		// ATRIBUTOS
		// --------------------------------------------------------------------

		private ObtenerDocumentosMovimientoResponse documentosMovimientosCuentaResponse;

        #endregion


        #region Variables

        private Movimiento _Movimiento;
		private AmountViewModel _Amount;
		private AmountViewModel _cantidad;
		private AmountViewModel _Saldo;
        private string _compartirStr;
        private IMvxAsyncCommand _compartirCommand;
        private string _NumeroCuenta;
		private string _DisplayNumeroCuenta;
		private string _TextNumeroProducto;
		private string _TextSaldo;
		private Producto _producto;
		/// <summary>
		/// Documents bound to the view; filled only when at least one of them carries a reference
		/// code.
		/// </summary>
		private List<InfoDocumento> _duplicados;
		private bool _tieneAdjuntos;
		private string _FileName;
		private IMvxAsyncCommand _aplazarCompraTarjetaCommand;
		/// <summary>
		/// Stays null unless InicializarTarjetaAplazamiento obtains loan conditions.
		/// </summary>
		private TarjetaAplazamientoTransferenciaViewModel _tarjetaAplazamiento;
		private IMvxAsyncCommand _aplazarTransferenciaCommand;
		private IMvxCommand _DocumentSelectedCommand;
		#endregion

		#region Constructor
		public CuentasDetalleMovimientoViewModel(IDocumentManager documentManager, IProductsManager productManger, IAplazarOperacionManager aplazarOperacionManager)
		{
			_documentManager = documentManager;
			_productManager = productManger;
			_aplazarOperacionManager = aplazarOperacionManager;
        }

        public override void Prepare(CuentasDetalleMovimientoViewModelArgs args)
        {
            base.Prepare(args);
        }

        #endregion
        public override async Task Initialize()
        {
            await base.Initialize();

			try
			{
				IsBusy = true;

				Title = GetLocalizedText("Title");

				//Esperamos un poquito para que de tiempo
				await Task.Delay(100);

                _producto = InputParameter?.Cuenta;

                Movimiento = InputParameter?.Movimiento;
                // A blank or whitespace operation number is replaced by "--", so the view always
                // has something to show.
                Movimiento.NumeroOperacion = string.IsNullOrWhiteSpace(Movimiento.NumeroOperacion) ? "--" : Movimiento.NumeroOperacion;

                // True only when some returned document has a non-blank CodigoReferencia;
                // Duplicados then receives every returned document, including any without a
                // reference.
                TieneAdjuntos = await BuscarDocumentos();
                if (TieneAdjuntos)
                    Duplicados = documentosMovimientosCuentaResponse.InfoDocumentos.ToList();

				Amount = new AmountViewModel()
                {
                    Amount = Movimiento.Importe,
                    Currency = Movimiento.Moneda
                };

                // Cantidad and Amount refer to the same AmountViewModel instance.
                Cantidad = Amount;

                // Inserts a space after each full group of four characters, e.g. "ABCDEFGH"
                // becomes "ABCD EFGH " with a trailing space, and "ABCDEF" becomes "ABCD EF".
                DisplayNumeroCuenta = !string.IsNullOrWhiteSpace(_producto.IBAN) ? Regex.Replace(_producto.IBAN, ".{4}", "$0 ") : _producto.IBAN;
				// A positive amount selects the credit-account label; zero or a negative amount
				// selects the charge-account label.
				await InitMovimientoCuenta(_producto.IBAN.ToTalvotixIbanFormat(), Movimiento.Importe > 0);

                await InicializarTarjetaAplazamiento();

                CompartirStr = formatearTextoCompartir();

                // AdobeAnalyticsService
                TrackState(new AdobeAnalyticsService.DataLayerBuilder().WithSubsections("tarjetas", "ver movimiento", "", "", "", "")
                    .WithProductName(_producto?.Alias).WithProductCode("")
                    .WithProductType("tarjetas")
                    .Build());
            }
            catch (Exception ex)
			{
				// Any failure above skips the remaining steps, so later properties such as
				// CompartirStr may stay unset.
				await HandleTalvotixError(ex);
			}
			finally
			{
				// Runs on success and failure alike, so the busy state never remains stuck.
				IsBusy = false;
			}
		}

        #region Properties

        public Movimiento Movimiento
		{
			get { return _Movimiento; }
			set
			{
				SetProperty(ref _Movimiento, value);
				// AplazableStr is computed from Movimiento, so its binding has to refresh whenever
				// the movement changes.
				RaisePropertyChanged(nameof(AplazableStr));
			}
		}

		public AmountViewModel Amount
		{
			get => _Amount;
			set
			{
				SetProperty(ref _Amount, value);
			}
		}

		public AmountViewModel Cantidad
		{
			get => _cantidad;
			set
			{
				SetProperty(ref _cantidad, value);
			}
		}

		public AmountViewModel Saldo
		{
			get => _Saldo;
			set
			{
				SetProperty(ref _Saldo, value);
			}
		}

		public string CompartirStr
		{
			get => _compartirStr;
			// CompartirCommand's CanExecute depends on this text being non-empty, so it is
			// re-evaluated on each change.
			set { SetProperty(ref _compartirStr, value); CompartirCommand.RaiseCanExecuteChanged(); }
		}

		/// <summary>
		/// Builds the multi-line share text. The concept line is added only when present, then
		/// amount and remaining balance. A "Concepto" line follows when DescriptionComposition is
		/// non-null, then both dates, and the product label with account number when both are set.
		/// </summary>
		private string formatearTextoCompartir()
        {
			string stringTextoCompartir;

			stringTextoCompartir = (!string.IsNullOrEmpty(Movimiento.ConceptoMovimiento) ? Movimiento.ConceptoMovimiento + "\n" : "") +
				$"Importe: {Amount}\n" +
				$"Saldo restante: {Saldo}\n" +
				(Movimiento.DescriptionComposition != null ? "Concepto: " + Movimiento.DescriptionComposition + "\n" : "");
            
			
			// Dates use a day/abbreviated-month/year pattern with the dots stripped and
			// upper-cased, so an abbreviation like "ene." becomes "ENE".
			var stringFechaOperacion = !Movimiento.FechaOperacion.Equals(null) ? "Fecha operación: " + Movimiento.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper() + "\n" : "";
			stringTextoCompartir += stringFechaOperacion;

            var stringFechaValor = !Movimiento.FechaValor.Equals(null) ? "Fecha valor: " + Movimiento.FechaValor.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper() + "\n" : "";
			stringTextoCompartir += stringFechaValor;

            // cuentaTarjetas
            var textotarjetacuenta = NumeroCuenta != null && TextNumeroProducto != null ? TextNumeroProducto + ": " + NumeroCuenta + "\n" : "";
			stringTextoCompartir += textotarjetacuenta;

			return stringTextoCompartir;
        }

		/// <summary>
		/// Created once on first access; enabled only while CompartirStr is non-empty.
		/// </summary>
		public IMvxAsyncCommand CompartirCommand => _compartirCommand ??= new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand);
        private async Task ExecuteCompartirCommand()
        {
			try
            {
                // Opens the platform share sheet with the composed text; errors go to the shared
                // error handler.
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = CompartirStr,
                    Title = "Compartir"
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCompartirCommand()
        {
            return !string.IsNullOrEmpty(CompartirStr);
        }

        public string NumeroCuenta
		{
			get { return _NumeroCuenta; }
			set
			{
				SetProperty(ref _NumeroCuenta, value);
			}
		}

		public string DisplayNumeroCuenta
		{
			get { return _DisplayNumeroCuenta; }
			set
			{
				SetProperty(ref _DisplayNumeroCuenta, value);
			}
		}

		public string TextNumeroProducto
		{
			get { return _TextNumeroProducto; }
			set
			{
				SetProperty(ref _TextNumeroProducto, value);
			}
		}

		public string TextSaldo
		{
			get { return _TextSaldo; }
			set
			{
				SetProperty(ref _TextSaldo, value);
			}
		}

		public List<InfoDocumento> Duplicados
		{
			get { return _duplicados; }
			set
			{
				SetProperty(ref _duplicados, value);
			}
		}

		public bool TieneAdjuntos
		{
			get { return _tieneAdjuntos; }
			set
			{
				SetProperty(ref _tieneAdjuntos, value);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resolves the accounts manager at call time and queries by product number, operation date
		/// and amount. Any exception returns false, so a failed lookup looks the same as a movement
		/// without attachments.
		/// </summary>
		private async Task<bool> BuscarDocumentos()
		{
			try
			{
                var cuentasMasterDataManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

                var numeroproducto = this.InputParameter?.Cuenta?.Numero;
                var fecha = Movimiento.FechaOperacion;
                var importe = Convert.ToDecimal(Movimiento?.Importe);

                documentosMovimientosCuentaResponse = await cuentasMasterDataManager.ObtenerDocumentosMovimiento(numeroproducto, fecha, importe);

				// An empty or null document list yields false.
				return documentosMovimientosCuentaResponse?.InfoDocumentos != null && documentosMovimientosCuentaResponse.InfoDocumentos.Any(document => !string.IsNullOrWhiteSpace(document.CodigoReferencia));
            }
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// It is awaited, so the share text reads the product label it sets after the operations
		/// lookup, and that lookup's failures reach the try in Initialize.
		/// </summary>
		private async Task InitMovimientoCuenta(string numeroCuenta, bool movimientoEsAbono)
		{
			double amountSaldo = Movimiento.Saldo;

			// The balance uses the movement's own Saldo and currency.
			Saldo = new AmountViewModel()
            {
                Amount = amountSaldo,
                Currency = Movimiento.Moneda
            };
			
			NumeroCuenta = numeroCuenta;

			// Operations are loaded only for deferrable movements; otherwise they are cleared to
			// null.
			if (Movimiento.Aplazable)
			{
				Operations = await _productManager.GetOperationsByContextoOperacion(ContextoOperacion.Movimientos, operable: true);
			}
			else
			{
				Operations = null;
			}

			TextNumeroProducto = movimientoEsAbono ? GetLocalizedText("CuentaAbono") : GetLocalizedText("CuentaCargo");
			TextSaldo = GetLocalizedText("SaldoRestante");
		}

		public string FileName
		{
			get { return _FileName; }
			set
			{
				SetProperty(ref _FileName, value);
			}
		}

		/// <summary>
		/// Matches the item by its literal title "Aplazar compra"; every other item returns false
		/// and is left unhandled here.
		/// </summary>
		public override bool HandleOperationItemClicked(Enlace item)
		{
			if (item.Titulo == "Aplazar compra")
			{
				NavigateToAplazarCompraTarjeta();
				return true;
			}

			return false;
		}

		public void NavigateToAplazarCompraTarjeta()
		{
			// On iOS the title is cleared before navigating.
			if (App.IsiOS())
			{
				Title = string.Empty;
			}
			AplazarCompraTarjetaViewModelArgs args = new AplazarCompraTarjetaViewModelArgs()
			{
				NumeroTarjeta = _producto.Numero,
                Flat = InputParameter?.Flat
			};
			// The navigation task is not awaited, so this method returns before navigation
			// finishes.
			_navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
		}

		/// <summary>
		/// Enabled only for private users with operation permissions.
		/// </summary>
		public IMvxAsyncCommand AplazarCompraTarjetaCommand => _aplazarCompraTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteAplazarCompraTarjetaCommand(), () => CanExecuteAplazarCompraTarjetaCommand());

        private async Task ExecuteAplazarCompraTarjetaCommand()
		{
			if (App.IsiOS())
			{
				Title = string.Empty;
			}
			AplazarCompraTarjetaViewModelArgs args = new AplazarCompraTarjetaViewModelArgs()
			{
				NumeroTarjeta = _producto.Numero,
                Flat = InputParameter?.Flat
			};
			await _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
		}

		private bool CanExecuteAplazarCompraTarjetaCommand()
		{
			return App.Usuario.EsUsuarioParticularConPermisosOperacion();
		}

		/// <summary>
		/// Null when there is no movement or it cannot be deferred; otherwise "Aplazado" if it is
		/// already financed, else "Aplazable".
		/// </summary>
		public string AplazableStr
		{
			get
			{
				if (Movimiento == null || !Movimiento.Aplazable)
				{
					return null;
				}

				return Movimiento.Financiado ? GetLocalizedSharedText("Aplazado") : GetLocalizedSharedText("Aplazable");
			}
		}

		#endregion

		#region Tarjeta aplazamiento

		/// <summary>
		/// The card is offered only for charges (negative amounts) whose absolute value lies
		/// between 150 and 27000 inclusive, and only for users allowed to operate. For example -150
		/// qualifies, while -149.99 and +500 do not. When these checks fail, TarjetaAplazamiento
		/// keeps its previous value.
		/// </summary>
		private async Task InicializarTarjetaAplazamiento()
		{
			var importeMovimiento = Movimiento.Importe;
			bool esCargo = importeMovimiento < 0;
			bool impMovEntreRango = Math.Abs(importeMovimiento) >= 150
				&& Math.Abs(importeMovimiento) <= 27000;

			if (esCargo && impMovEntreRango && App.Usuario.EsUsuarioParticularConPermisosOperacion())
			{
				// Hands the movement and product to the manager before the loan conditions are
				// requested.
				_aplazarOperacionManager.InicializacionAplazamiento(Movimiento, _producto);

				var condicionesAplazamiento = await _aplazarOperacionManager.GetCondicionesPrestamo();

				if (condicionesAplazamiento != null)
				{
					// The card reuses this view model's AplazarTransferenciaCommand, so tapping it
					// runs ExecuteAplazarTransferenciaCommand.
					TarjetaAplazamiento = new TarjetaAplazamientoTransferenciaViewModel()
					{
						AplazarTransferenciaCommand = AplazarTransferenciaCommand
					};
				}
				else
				{
					TarjetaAplazamiento = null;
				}
			}
		}

		public TarjetaAplazamientoTransferenciaViewModel TarjetaAplazamiento
		{
			get => _tarjetaAplazamiento;
			private set => SetProperty(ref _tarjetaAplazamiento, value);
		}

		public IMvxAsyncCommand AplazarTransferenciaCommand => _aplazarTransferenciaCommand ??= new MvxAsyncCommand(async () => await ExecuteAplazarTransferenciaCommand(), () => CanExecuteAplazarTransferenciaCommand());

        private async Task ExecuteAplazarTransferenciaCommand()
		{
			var args = new AplazarMovimientoViewModelArg();
			// Navigates with empty arguments.
			await _navigationService.Navigate<AplazarMovimientoViewModel, AplazarMovimientoViewModelArg>(args);
		}

		private bool CanExecuteAplazarTransferenciaCommand()
		{
			return true;
		}

        #endregion

        #region Documents
        /// <summary>
        /// Accepts any item but acts only on InfoDocumento. It is disabled while IsBusy, which
        /// blocks overlapping downloads.
        /// </summary>
        public IMvxCommand DocumentSelectedCommand => _DocumentSelectedCommand ??= new MvxCommand<object>(clickedItem =>
        {
            if (clickedItem is InfoDocumento documento)
                DocumentSelectedExecute(documento);
        },
        _ => !IsBusy);

        /// <summary>
        /// Fetches the document by its reference code and opens it as a PDF named after the
        /// document plus today's date, e.g. "Recibo" becomes "Recibo_" followed by day, month and
        /// four-digit year, then ".pdf". Exceptions are handled inside because the method is async
        /// void.
        /// </summary>
        private async void DocumentSelectedExecute(InfoDocumento documento)
        {
            try
            {
                IsBusy = true;
				var cuentasMasterDataManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

                var request = new ObtenerDocumentoMovimientoRequest()
                {
                    CodigoReferencia = documento.CodigoReferencia
                };

                var documentoResponse = await cuentasMasterDataManager.ObtenerDocumentoMovimiento(InputParameter?.Cuenta?.Numero, request);

                await _documentManager.OpenPdf(documentoResponse.Documento, documentoResponse.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", documentoResponse.NombreDocumento);

                var manager = Mvx.IoCProvider.Resolve<IEventoManager>();
                // The audit event is not awaited, so IsBusy resets without waiting for it.
                manager.RegistrarEvento(EventoAuditoriaEnum.CuentasDescargaDocumento).LogExceptions();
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
        #endregion
	
		/// <summary>
		/// Returns no data layer; analytics for this screen are sent through TrackState in
		/// Initialize.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}
	}
}
