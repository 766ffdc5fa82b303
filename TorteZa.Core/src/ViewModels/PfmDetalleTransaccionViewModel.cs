/*
 * Shows one PFM transaction of a bank movement and lets the user act on it. Initialize takes the
 * navigation arguments and picks the transaction whose Id matches TransaccionId from the
 * movement's PFMTransacciones. It then builds partial view models for the detail block, tags and
 * notes, followed by a category spending comparison, an optional deferral card and the operations
 * list. Commands either call IPFMManager and rebuild the partial view models from the returned or
 * reloaded data, or navigate to another screen carrying the same account, operation, movement and
 * transaction identifiers. _inputArgs and _transaccion are shared by every command and are only
 * set in Initialize.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.PFM;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class PfmDetalleTransaccionViewModel : BaseOperativesViewModel<PfmDetalleTransaccionViewModelArgs>
	{
		/// <summary>
		/// Injected managers: products feed the operations list, PFM handles category, tag, note
		/// and reload calls, and the deferral manager backs the deferral card.
		/// </summary>
		private readonly IProductsManager _productsManager;
		private readonly IPFMManager _pfmManager;
		private readonly IAplazarOperacionManager _aplazarOperacionManager;
		/// <summary>
		/// Holds InputParameter from Initialize onward; its Movimiento is copied into every child
		/// screen's arguments, and ApplyTransaccionChanges edits its PFMTransacciones list in
		/// place.
		/// </summary>
		private PfmDetalleTransaccionViewModelArgs _inputArgs;
		/// <summary>
		/// The transaction being shown. It is replaced after a category confirmation and after each
		/// ReloadTransaccion, and is re-read by TransaccionId each time.
		/// </summary>
		private PFMTransaccion _transaccion;
		private int _orden;
		private string categoriaStr;
		private AmountViewModel prediccionGastoActual;
		private AmountViewModel prediccionGastoAnterior;
		private string _importeDiscreto;
		private double proporcionGasto;
		private string fechaGastoActual;
		private string fechaGastoAnioAnterior;
		/// <summary>
		/// Bar widths in the range 0 to 100 for the current and previous spending bars; the larger
		/// amount is drawn at 100.
		/// </summary>
		private double avaibleLimitPercentActual;
		private double avaibleLimitPercentAnterior;

		public PfmDetalleTransaccionViewModel(IProductsManager productsManager, IPFMManager pfmManager, IAplazarOperacionManager aplazarOperacionManager)
		{
			_productsManager = productsManager;
			_pfmManager = pfmManager;
			_aplazarOperacionManager = aplazarOperacionManager;
		}

		private PfmParcialDetalleInfoTransaccionViewModel _detalleInfoTransaccion;
		public PfmParcialDetalleInfoTransaccionViewModel DetalleInfoTransaccion
		{
			get { return _detalleInfoTransaccion; }
			set { SetProperty(ref _detalleInfoTransaccion, value); }
		}

		private IMvxCommand _confirmarCategoriaCommand;
		public IMvxCommand ConfirmarCategoriaCommand
		{
			get
			{
				// Created on first access and reused, so every binding gets the same command
				// instance.
				_confirmarCategoriaCommand = _confirmarCategoriaCommand ?? new MvxCommand(async () => await ExecuteConfirmarCategoriaCommand(), () => CanExecuteConfirmarCategoriaCommand());
				return _confirmarCategoriaCommand;
			}
		}

		private async Task ExecuteConfirmarCategoriaCommand()
		{
			try
			{
				var transaccionModificada = await _pfmManager.TransaccionConfirmarCategoria(_transaccion);
				// The list is updated before _transaccion is reassigned because IndexOf searches
				// for the old instance; with the order reversed the lookup would search for the
				// new object and return -1.
				ApplyTransaccionChanges(transaccionModificada);
				_transaccion = transaccionModificada;
				InitDetalleInfoTransaccion(_transaccion);
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		private void ApplyTransaccionChanges(PFMTransaccion transaccionModificada)
		{
			// When the current transaction is not found (-1), the list is left as is and only this
			// view model moves to the modified transaction.
			var indexOf = _inputArgs.Movimiento.PFMTransacciones.IndexOf(_transaccion);

			if (indexOf > -1)
			{
				// Removing and then inserting at the same index keeps the other transactions in
				// their order, e.g. replacing index 1 of three leaves indexes 0 and 2 where they
				// were.
				_inputArgs.Movimiento.PFMTransacciones.Remove(_transaccion);
				_inputArgs.Movimiento.PFMTransacciones.Insert(indexOf, transaccionModificada);
			}
		}

		private bool CanExecuteConfirmarCategoriaCommand()
		{
			// Confirming is offered only while the category is still unconfirmed;
			// ConfirmarCategoriaVisibility applies the same test.
			return _transaccion != null && _transaccion.CategoriaNoConfirmada;
		}

		public bool ConfirmarCategoriaVisibility => _transaccion != null && _transaccion.CategoriaNoConfirmada;

		private IMvxCommand _cambiarCategoriaCommand;
		public IMvxCommand CambiarCategoriaCommand
		{
			get
			{
				_cambiarCategoriaCommand = _cambiarCategoriaCommand ?? new MvxCommand(async () => await ExecuteCambiarCategoriaCommand(), () => CanExecuteCambiarCategoriaCommand());
				return _cambiarCategoriaCommand;
			}
		}

		private async Task ExecuteCambiarCategoriaCommand()
		{
			try
			{
				// Everything except CategorizarNuevaTransaccion, which is set to false, is copied
				// unchanged from the input arguments.
				var args = new PfmCategorizarMovimientoViewModelArgs()
				{
					NumeroCuenta = _inputArgs.NumeroCuenta,
					NumeroOperacion = _inputArgs.NumeroOperacion,
					MovimientoPfmId = _inputArgs.MovimientoPfmId,
					Movimiento = _inputArgs.Movimiento,
					TransaccionId = _inputArgs.TransaccionId,
					CategorizarNuevaTransaccion = false,
					ProductoJson = _inputArgs.ProductoJson
				};

				await _navigationService.Navigate<PfmCategorizarMovimientoViewModel, PfmCategorizarMovimientoViewModelArgs>(args);

			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		private bool CanExecuteCambiarCategoriaCommand()
		{
			return true;
		}

		private IMvxCommand _dividirMovimientoCommand;
		public IMvxCommand DividirMovimientoCommand
		{
			get
			{
				_dividirMovimientoCommand = _dividirMovimientoCommand ?? new MvxCommand(async () => await ExecuteDividirMovimientoCommand(), () => CanExecuteDividirMovimientoCommand());
				return _dividirMovimientoCommand;
			}
		}

		private async Task ExecuteDividirMovimientoCommand()
		{
			try
			{
				var args = new PfmDividirMovimientoViewModelArgs()
				{
					NumeroCuenta = _inputArgs.NumeroCuenta,
					NumeroOperacion = _inputArgs.NumeroOperacion,
					MovimientoPfmId = _inputArgs.MovimientoPfmId,
					Movimiento = _inputArgs.Movimiento,
					TransaccionId = _inputArgs.TransaccionId,
					ProductoJson = _inputArgs.ProductoJson
				};

				await _navigationService.Navigate<PfmDividirMovimientoViewModel, PfmDividirMovimientoViewModelArgs>(args);

			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		private bool CanExecuteDividirMovimientoCommand()
		{
			// Splitting is allowed only on the movement's principal transaction;
			// DividirMovimientoVisibility uses the same rule.
			return EsTransaccionPrincipal;
		}

		public bool DividirMovimientoVisibility => EsTransaccionPrincipal;

		public bool EsTransaccionPrincipal
		{
			get
			{
				var transaccionPrincipal = _inputArgs.Movimiento.PFMTransaccionPrincipal;
				// Matching is by Id, not by reference; a missing principal transaction or a null
				// current one gives false.
				return _transaccion != null && transaccionPrincipal != null && _transaccion.Id == transaccionPrincipal.Id;
			}
		}

		public Movimiento Movimiento => _inputArgs.Movimiento;

		private PfmParciaDocumentosAdjuntoViewModel _documentoAdjunto;
		public PfmParciaDocumentosAdjuntoViewModel DocumentoAdjunto
		{
			get { return _documentoAdjunto; }
			set { SetProperty(ref _documentoAdjunto, value); }
		}

		private PfmParcialEtiquetasViewModel _etiquetas;
		public PfmParcialEtiquetasViewModel Etiquetas
		{
			get { return _etiquetas; }
			set { SetProperty(ref _etiquetas, value); }
		}

		private IMvxCommand _editarEtiquetasCommand;
		public IMvxCommand EditarEtiquetasCommand
		{
			get
			{
				_editarEtiquetasCommand = _editarEtiquetasCommand ?? new MvxCommand(() => ExecuteEditarEtiquetasCommand(), () => CanExecuteEditarEtiquetasCommand());
				return _editarEtiquetasCommand;
			}
		}

		private void ExecuteEditarEtiquetasCommand()
		{
			try
			{
				// Closes the tags menu before leaving the screen.
				Etiquetas.MenuVisible = false;

				var args = new PfmEdicionEtiquetasViewModelArgs()
				{
					NumeroCuenta = _inputArgs.NumeroCuenta,
					NumeroOperacion = _inputArgs.NumeroOperacion,
					MovimientoPfmId = _inputArgs.MovimientoPfmId,
					Movimiento = _inputArgs.Movimiento,
					TransaccionId = _inputArgs.TransaccionId,
					ProductoJson = _inputArgs.ProductoJson
				};

				_navigationService.Navigate<PfmEdicionEtiquetasViewModel, PfmEdicionEtiquetasViewModelArgs>(args);

			}
			catch (Exception e)
			{
				HandleTalvotixError(e);
			}
		}

		private bool CanExecuteEditarEtiquetasCommand()
		{
			return true;
		}

		private IMvxCommand _eliminarEtiquetasCommand;
		public IMvxCommand EliminarEtiquetasCommand
		{
			get
			{
				_eliminarEtiquetasCommand = _eliminarEtiquetasCommand ?? new MvxCommand(async () => await ExecuteEliminarEtiquetasCommand(), () => CanExecuteEliminarEtiquetasCommand());
				return _eliminarEtiquetasCommand;
			}
		}

		private async Task ExecuteEliminarEtiquetasCommand()
		{
			try
			{
				// The busy flag is cleared in finally, so it also drops when the manager call or
				// the reload fails.
				IsBusy = true;
				// Looks up the transaction again by TransaccionId and sends an empty tag array for
				// it; the reload then rebuilds the tags block from the refreshed data.
				var transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);
				await _pfmManager.ConfirmarEtiquetas(transaccion, new string[0]);
				await ReloadTransaccion();

			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private bool CanExecuteEliminarEtiquetasCommand()
		{
			return true;
		}

		private PfmParcialMisNotasViewModel _misNotas;
		public PfmParcialMisNotasViewModel MisNotas
		{
			get { return _misNotas; }
			set { SetProperty(ref _misNotas, value); }
		}

		private IMvxCommand _editarMisNotasCommand;
		public IMvxCommand EditarMisNotasCommand
		{
			get
			{
				_editarMisNotasCommand = _editarMisNotasCommand ?? new MvxCommand(() => ExecuteEditarMisNotasCommand(), () => CanExecuteEditarMisNotasCommand());
				return _editarMisNotasCommand;
			}
		}

		private void ExecuteEditarMisNotasCommand()
		{
			try
			{
				MisNotas.MenuVisible = false;

				var args = new PfmMisNotasViewModelArgs()
				{
					NumeroCuenta = _inputArgs.NumeroCuenta,
					NumeroOperacion = _inputArgs.NumeroOperacion,
					MovimientoPfmId = _inputArgs.MovimientoPfmId,
					Movimiento = _inputArgs.Movimiento,
					TransaccionId = _inputArgs.TransaccionId,
					ProductoJson = _inputArgs.ProductoJson
				};

				_navigationService.Navigate<PfmMisNotasViewModel, PfmMisNotasViewModelArgs>(args);
			}
			catch (Exception e)
			{
				HandleTalvotixError(e);
			}
		}

		private bool CanExecuteEditarMisNotasCommand()
		{
			return true;
		}

		private IMvxCommand _eliminarMisNotasCommand;
		public IMvxCommand EliminarMisNotasCommand
		{
			get
			{
				_eliminarMisNotasCommand = _eliminarMisNotasCommand ?? new MvxCommand(async () => await ExecuteEliminarMisNotasCommand(), () => CanExecuteEliminarMisNotasCommand());
				return _eliminarMisNotasCommand;
			}
		}

		private async Task ExecuteEliminarMisNotasCommand()
		{
			try
			{
				IsBusy = true;

				// An empty comment string is sent for the current transaction, and the notes block
				// is rebuilt by the reload that follows.
				await _pfmManager.ConfirmarComentario(_transaccion, string.Empty);

				await ReloadTransaccion();

			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private bool CanExecuteEliminarMisNotasCommand()
		{
			return true;
		}

		/// <summary>
		/// Performs the same navigation as AplazarCompraTarjetaCommand, but as a public synchronous
		/// method that does not await the navigation.
		/// </summary>
		public void NavigateToAplazarCompraTarjeta()
		{
			if (App.IsiOS())
			{
				Title = string.Empty;
			}

			// The null-conditional operators let the arguments carry nulls instead of throwing
			// when the input or its movement is missing.
			var args = new AplazarCompraTarjetaViewModelArgs()
			{
				NumeroTarjeta = this.InputParameter?.NumeroCuenta,
				IdMovimiento = this.InputParameter?.Movimiento?.NumeroOperacion,
				Flat = this.InputParameter?.Flat
			};
			_navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
		}

		private TarjetaAplazamientoTransferenciaViewModel _tarjetaAplazamiento;

		/// <summary>
		/// Contenedor con la información para aplazar una transferencia
		/// </summary>
		public TarjetaAplazamientoTransferenciaViewModel TarjetaAplazamiento
		{
			get { return _tarjetaAplazamiento; }
			private set { SetProperty(ref _tarjetaAplazamiento, value); }
		}

		private IMvxAsyncCommand _aplazarTransferenciaCommand;
		/// <summary>
		/// Command para aplazar un transferencia
		/// </summary>
		public IMvxAsyncCommand AplazarTransferenciaCommand
		{
			get
			{
				_aplazarTransferenciaCommand = _aplazarTransferenciaCommand ?? new MvxAsyncCommand(async () => await ExecuteAplazarTransferenciaCommand(), () => CanExecuteAplazarTransferenciaCommand());
				return _aplazarTransferenciaCommand;
			}
		}

		private async Task ExecuteAplazarTransferenciaCommand()
		{
			// Navigation passes an empty argument object.
			var args = new AplazarMovimientoViewModelArg();
			await _navigationService.Navigate<AplazarMovimientoViewModel, AplazarMovimientoViewModelArg>(args);
		}

		private bool CanExecuteAplazarTransferenciaCommand()
		{
			// Disabled until InicializarTarjetaAplazamiento has created the card.
			return TarjetaAplazamiento != null;
		}

		/// <summary>
		/// Decides whether the movement can be deferred and, if so, builds TarjetaAplazamiento.
		/// Example: an Importe of -200 is negative and its absolute value lies in the inclusive
		/// range 150 to 27000, so both amount checks pass. An Importe of -100 fails the range
		/// check, and +200 fails the sign check.
		/// </summary>
		private async Task InicializarTarjetaAplazamiento()
		{
			var movimiento = Movimiento;
			var aplazable = false;

			Producto cuentaOrigen = null;

			bool esCuentaCorriente = movimiento.Importe < 0;
			bool cumpleLimiteImporte = Math.Abs(movimiento.Importe) >= 150 && Math.Abs(movimiento.Importe) <= 27000;
			bool esTalvotixDirecto = this.InputParameter.EsTalvotixDirecto;
			// True only when PFMRestoTransacciones is empty.
			bool aplazableSegunTransaccionHija = !movimiento.PFMRestoTransacciones.Any();

			// With a product in JSON, the deserialized product must also be of type CUENTA and the
			// input must have EsTalvotixDirecto set. Without JSON, a product is built from the
			// account number as alias and the movement's product number as IBAN, and those two
			// checks are not applied.
			if (!string.IsNullOrEmpty(this.InputParameter.ProductoJson))
			{
				cuentaOrigen = JsonConvert.DeserializeObject<Producto>(this.InputParameter.ProductoJson);

				aplazable = cuentaOrigen.Tipo == TipoProducto.CUENTA
					&& esCuentaCorriente
					&& esTalvotixDirecto
					&& cumpleLimiteImporte
					&& aplazableSegunTransaccionHija
					&& App.Usuario.EsUsuarioParticularConPermisosOperacion();

			}
			else
			{
				cuentaOrigen = new Producto()
				{
					Alias = this.InputParameter.NumeroCuenta,
					IBAN = movimiento.NumeroProducto,
				};

				aplazable = esCuentaCorriente 
					&& cumpleLimiteImporte
					&& aplazableSegunTransaccionHija
					&& App.Usuario.EsUsuarioParticularConPermisosOperacion();
			}


			// When the movement is not deferrable, TarjetaAplazamiento keeps its current value,
			// which is null on the first run.
			if (aplazable)
			{
				// The manager is given the movement and source account before loan conditions are
				// requested. The card is created only when conditions are returned, and its
				// command is this view model's AplazarTransferenciaCommand.
				_aplazarOperacionManager.InicializacionAplazamiento(movimiento, cuentaOrigen);
				var condicionesPrestamo = await _aplazarOperacionManager.GetCondicionesPrestamo();

				if (condicionesPrestamo != null)
				{
					TarjetaAplazamiento = new TarjetaAplazamientoTransferenciaViewModel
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

		private IMvxAsyncCommand _aplazarCompraTarjetaCommand;
		/// <summary>
		/// Propiedad que contiene el comando para aplazar un movimiento con tarjeta
		/// </summary>
		public IMvxAsyncCommand AplazarCompraTarjetaCommand
		{
			get
			{
				_aplazarCompraTarjetaCommand = _aplazarCompraTarjetaCommand ?? new MvxAsyncCommand(async () =>
				await ExecuteAplazarCompraTarjetaCommand(), () => CanExecuteAplazarCompraTarjetaCommand());
				return _aplazarCompraTarjetaCommand;
			}
		}

		private async Task ExecuteAplazarCompraTarjetaCommand()
		{
			// On iOS the page title is cleared before navigating.
			if (App.IsiOS())
			{
				Title = string.Empty;
			}

			var args = new AplazarCompraTarjetaViewModelArgs()
			{
				NumeroTarjeta = this.InputParameter?.NumeroCuenta,
				IdMovimiento = this.InputParameter?.Movimiento?.NumeroOperacion,
				Flat = this.InputParameter?.Flat
			};
			await _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
		}

		private bool CanExecuteAplazarCompraTarjetaCommand()
		{
			// Card deferral is enabled only for users whose permission check passes.
			return App.Usuario.EsUsuarioParticularConPermisosOperacion();
		}

		private IMvxAsyncCommand _masInformacionCommand;
		public IMvxAsyncCommand MasInformacionCommand
		{
			get
			{
				_masInformacionCommand = _masInformacionCommand ?? new MvxAsyncCommand(async () => await ExecuteMasInformacionCommand(), () => CanExecuteMasInformacionCommand());
				return _masInformacionCommand;
			}
		}

		private async Task ExecuteMasInformacionCommand()
		{
			try
			{
				var args = new PfmMasInformacionViewModelArgs()
				{
					Movimiento = this.InputParameter.Movimiento,
					NumeroCuenta = this.InputParameter.NumeroCuenta,
					AliasProductoAsociado = this.InputParameter?.AliasProductoAsociado,
					IbanProductoAsociado = this.InputParameter?.IbanProductoAsociado,
					TipoProducto = this.InputParameter.TipoProducto
				};

				await _navigationService.Navigate<PfmMasInformacionViewModel, PfmMasInformacionViewModelArgs>(args);

			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		private bool CanExecuteMasInformacionCommand()
		{
			return true;
		}

		private void InitDetalleInfoTransaccion(PFMTransaccion transaccion)
		{
			// The detail block receives both the more-information and card-deferral commands so it
			// can start them itself.
			DetalleInfoTransaccion = PfmParcialDetalleInfoTransaccionViewModel.Create(_inputArgs.Movimiento, transaccion, this.MasInformacionCommand, AplazarCompraTarjetaCommand);

			// Falls back to the movement's concept when the transaction's concept is null or
			// empty.
			if (string.IsNullOrEmpty(DetalleInfoTransaccion.Concepto))
			{
				DetalleInfoTransaccion.Concepto = _inputArgs.Movimiento.Concepto;
			}

			// Masked amount text, e.g. "**** EUR" when Moneda is "EUR"; it is shown only while
			// sensitive information is hidden.
			DetalleInfoTransaccion.ImporteDiscreto = $"**** {_inputArgs.Movimiento.Moneda}";
			DetalleInfoTransaccion.ImporteDiscretoVisible = OcultarInfoSensible;
			DetalleInfoTransaccion.VerDetalleCommand = VerDetalleCommand;
		}

		private void InitEtiquetas(PFMTransaccion transaccion)
		{
			var etiquetasInfo = PfmParcialEtiquetasViewModel.Create(transaccion);

			etiquetasInfo.EditarCommand = EditarEtiquetasCommand;
			etiquetasInfo.EliminarCommand = EliminarEtiquetasCommand;

			Etiquetas = etiquetasInfo;
		}

		private void InitMisNotas(PFMTransaccion transaccion)
		{
			var misNotas = PfmParcialMisNotasViewModel.Create(transaccion);
			misNotas.EditarCommand = EditarMisNotasCommand;
			misNotas.EliminarCommand = EliminarMisNotasCommand;
			MisNotas = misNotas;
		}

		private string _comparativaStr;

		public string ComparativaStr
		{
			get { return _comparativaStr; }
			private set { SetProperty(ref _comparativaStr, value); }
		}

		private IMvxAsyncCommand _verDetalleCommand;
		public IMvxAsyncCommand VerDetalleCommand
		{
			get
			{
				// No can-execute delegate is given, so this command is always enabled.
				_verDetalleCommand = _verDetalleCommand ?? new MvxAsyncCommand(async () => await ExecuteVerDetalleCommand());
				return _verDetalleCommand;
			}
		}

		private async Task ExecuteVerDetalleCommand()
		{
			try
			{
				var args = new PfmDetalleInformacionMovimientoViewModelArgs()
				{					
					TipoProducto = (TipoProducto)InputParameter?.TipoProducto,
					NumeroCuenta = this.InputParameter?.NumeroCuenta,
					Movimiento = this.InputParameter?.Movimiento,
					Flat = this.InputParameter?.Flat
				};
				await _navigationService.Navigate<PfmDetalleInformacionMovimientoViewModel, PfmDetalleInformacionMovimientoViewModelArgs>(args);
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		/// <summary>
		/// Builds the comparison between the current and the estimated spending for the
		/// transaction's category on the movement's operation date. modificador is -1 for income
		/// series and 1 otherwise, and it multiplies both amounts. It must run after _transaccion
		/// is set, since it reads the transaction's category id.
		/// </summary>
		private async Task InitInformePrediccion()
		{
			var agregador = MvvmCross.Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
			var estimadoPorCategoria = await agregador.GetEstimadoPorCategoria(_inputArgs.Movimiento.FechaOperacion, _transaccion.IdCategoria);

			int modificador = estimadoPorCategoria.TipoCategoria == MisFinanzasTipoSerieEnum.Ingresos ? -1 : 1;

			var cultureInfo = new CultureInfo(MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.Services.ILocalizationService>().GetCurrentCulture());
			CategoriaStr = _transaccion?.SubCategoria?.Nombre;
			this.PrediccionGastoActual = new AmountViewModel(modificador * estimadoPorCategoria.Valor, "€");
			this.PrediccionGastoAnterior = new AmountViewModel(Math.Abs(estimadoPorCategoria.Estimado) < 1 ? modificador * estimadoPorCategoria.Estimado : modificador * estimadoPorCategoria.Estimado, "€");
			this.ImporteDiscreto = "**** €";

			// The larger amount gets 100 and the other gets its share of it. For example, a
			// current amount of 80 against an estimate of 100 gives current 80 and previous 100.
			if (PrediccionGastoActual.Amount > PrediccionGastoAnterior.Amount)
			{
				this.AvaibleLimitPercentActual = 100;
				this.AvaibleLimitPercentAnterior = GetAvaibleLimitPercentActual(PrediccionGastoActual, PrediccionGastoAnterior);
			}
			else
			{
				this.AvaibleLimitPercentActual = GetAvaibleLimitPercentActual(PrediccionGastoAnterior, PrediccionGastoActual);
				this.AvaibleLimitPercentAnterior = 100;
			}
			// When the estimate is 0, the proportion is fixed at 1 instead of dividing by zero.
			this.ProporcionGasto = estimadoPorCategoria.Estimado != 0 ? PrediccionGastoActual.AmountValue / (modificador * estimadoPorCategoria.Estimado) : 1;
			// Short month and year labels in the current culture, with any dots removed from
			// abbreviated month names.
			this.FechaGastoActual = estimadoPorCategoria.FechaGastoActual.ToString("MMM yy", cultureInfo).Replace(".", "");
			this.FechaGastoAnioAnterior = estimadoPorCategoria.FechaGastoAnioAnterior.ToString("MMM yy", cultureInfo).Replace(".", "");

			// The month name always uses es-ES, regardless of the current culture, and is inserted
			// into the localized "Comparativa" format before the whole text is uppercased.
			this.ComparativaStr = string.Format(GetLocalizedSharedText("Comparativa"), estimadoPorCategoria.FechaGastoActual.ToString("MMMM", new CultureInfo("es-ES"))).ToUpper();
		}

		public string CategoriaStr
		{
			get { return categoriaStr; }
			set { SetProperty(ref categoriaStr, value); }
		}

		public AmountViewModel PrediccionGastoActual
		{
			get { return prediccionGastoActual; }
			set { SetProperty(ref prediccionGastoActual, value); }
		}

		public AmountViewModel PrediccionGastoAnterior
		{
			get { return prediccionGastoAnterior; }
			set { SetProperty(ref prediccionGastoAnterior, value); }
		}

		public string ImporteDiscreto
		{
			get { return _importeDiscreto; }
			set { SetProperty(ref _importeDiscreto, value); }
		}

		public double ProporcionGasto
		{
			get { return proporcionGasto; }
			set { SetProperty(ref proporcionGasto, value); }
		}

		public string FechaGastoActual
		{
			get => fechaGastoActual;
			set => SetProperty(ref fechaGastoActual, value);
		}

		public string FechaGastoAnioAnterior
		{
			get => fechaGastoAnioAnterior;
			set => SetProperty(ref fechaGastoAnioAnterior, value);
		}

		public double AvaibleLimitPercentActual
		{
			get => avaibleLimitPercentActual;
			set => SetProperty(ref avaibleLimitPercentActual, value);
		}

		public double AvaibleLimitPercentAnterior
		{
			get => avaibleLimitPercentAnterior;
			set => SetProperty(ref avaibleLimitPercentAnterior, value);
		}

		/// <summary>
		/// Returns 0 when valorMayor is null or its AmountValue is not positive. Otherwise it
		/// returns valorMenor as a percentage of valorMayor, capped at 100 and made non-negative.
		/// For example, 30 over 120 gives 25.
		/// </summary>
		private double GetAvaibleLimitPercentActual(AmountViewModel valorMayor, AmountViewModel valorMenor)
		{
			var retorno = 0.0;
			if (valorMayor != null && valorMayor.AmountValue > 0)
			{
				retorno = valorMenor.AmountValue / valorMayor.AmountValue * 100;
				retorno = retorno > 100 ? 100 : retorno;
				return retorno < 0 ? retorno *= -1 : retorno;
			}

			return retorno;
		}

		private async Task InitializeOperations()
		{
			// Operations are loaded only for EsTalvotixDirecto inputs whose movement is
			// deferrable; in every other case the list is cleared to null.
			if (_inputArgs.EsTalvotixDirecto && Movimiento.Aplazable)
			{
				Operations = await _productsManager.GetOperationsByContextoOperacion(ContextoOperacion.Movimientos, false, true);
			}
			else
			{
				Operations = null;
			}
		}

		/// <summary>
		/// Reloads the movement's transactions through the manager, telling it whether the movement
		/// belongs to another bank. It then re-reads _transaccion by Id so it refers to the entry
		/// now in the list. Only the detail, tags and notes are rebuilt; the prediction and the
		/// deferral card are left as they were.
		/// </summary>
		private async Task ReloadTransaccion()
		{
			await _pfmManager.ReloadTransacciones(_inputArgs.Movimiento, _inputArgs.Movimiento.EsOtroBanco());
			_transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);
			InitializeData();
		}

		/// <summary>
		/// Rebuilds the three partial view models from _transaccion and wires this view model's
		/// commands into them.
		/// </summary>
		private void InitializeData()
		{
			InitDetalleInfoTransaccion(_transaccion);
			var tieneTotalmenteClasificadoMovimiento = _inputArgs.Movimiento.PFMRestoTransacciones.Any();

			InitEtiquetas(_transaccion);
			InitMisNotas(_transaccion);
		}

		public override void Prepare(PfmDetalleTransaccionViewModelArgs parameter)
		{
			base.Prepare(parameter);
		}
		/// <summary>
		/// Order matters here: _inputArgs and _transaccion must be set before InitializeData,
		/// InitInformePrediccion and InicializarTarjetaAplazamiento read them. Any exception goes
		/// to HandleTalvotixError with true as its second argument, and the busy flag is cleared in
		/// finally.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// The app-wide discreet flag defaults to false when it has never been set.
				OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
				_inputArgs = InputParameter;
				_transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);

				// When no transaction matches TransaccionId, the throw sends control to the catch
				// block, so none of the data below is built.
				if (_inputArgs.Movimiento == null || _transaccion == null)
				{
					throw new ArgumentNullException(nameof(_inputArgs), "Movimiento o transaccion no puede ser nulo.");
				}
				InitializeData();
				await InitInformePrediccion();
				await InicializarTarjetaAplazamiento();
				InitializeOperations();
				// Read from the user's profile configuration; the property setter refreshes the
				// toggle command's enabled state.
				ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
				// Records this screen in analytics under the accounts section with the movement's
				// product alias.
				this.TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
					.WithSubsections("cuentas", "ver movimiento", "", "", "", "")
					.WithProductName(Movimiento?.AliasProducto)
					.WithProductType("cuentas")
					.WithProductCode("")
					.Build());
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private IMvxCommand _activarModoDiscretoCommand;
		public IMvxCommand ActivarModoDiscretoCommand
		{
			get
			{
				_activarModoDiscretoCommand = _activarModoDiscretoCommand ?? new MvxCommand(() => ExecuteActivarModoDiscretoCommand(),
				() => CanExecuteActivarModoDiscretoCommand());
				return _activarModoDiscretoCommand;
			}
		}

		private void ExecuteActivarModoDiscretoCommand()
		{
			// The new value is written back to the app-wide flag, so ViewAppearing reads the same
			// value when the view shows again.
			OcultarInfoSensible = !OcultarInfoSensible;
			App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
			ActualizarModoDiscreto();
		}

		private bool CanExecuteActivarModoDiscretoCommand()
		{
			// The toggle is enabled only when discreet mode is available to the user.
			return ModoDiscretoVisible;
		}

		/// <summary>
		/// Runs as async void, so errors are caught here. It picks up any change made to the
		/// app-wide discreet flag while this view was hidden.
		/// </summary>
		public override async void ViewAppearing()
		{
			base.ViewAppearing();
			try
			{
				OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
				ActualizarModoDiscreto();
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e);
			}
		}

		private void ActualizarModoDiscreto()
		{
			// Only the detail block's masked amount follows the flag, so DetalleInfoTransaccion
			// must already have been built by InitializeData.
			DetalleInfoTransaccion.ImporteDiscretoVisible = OcultarInfoSensible;
		}

		private bool _modoDiscretoVisible;
		public bool ModoDiscretoVisible
		{
			get => _modoDiscretoVisible;
			set
			{
				SetProperty(ref _modoDiscretoVisible, value);
				// Raising the event makes bound controls ask CanExecuteActivarModoDiscretoCommand
				// again after the value changes.
				ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
			}
		}
		/// <summary>
		/// This screen supplies no data layer of its own and returns null.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer() => null;

	}
}
