/*
 * Drives the detail screen for one account movement in the PFM area. Each time the view appears it
 * loads the movement, builds child view-models for its info and transaction list, and, for direct
 * movements, for operation data and attachments. It then loads the available operations and
 * decides whether to show a deferral card. Initialize must run before ViewAppearing, because it
 * stores the input arguments that every loading step reads, and the movement must be loaded before
 * any child view-model is built. Transaction commands are shared between the list view-model and
 * each row; deleting calls the PFM manager first and only then removes the row and the model
 * entry.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using MvvmCross.Base;
using Newtonsoft.Json;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.PFM;
using TorteZa.Core.JaltatixManagers;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes PfmDetalleMovimientoViewModelArgs as navigation input; IsBusy, Title, Operations,
    /// InputParameter and the navigation service used below are inherited.
    /// </summary>
    public class PfmDetalleMovimientoViewModel : BaseOperativesViewModel<PfmDetalleMovimientoViewModelArgs>
    {
        private readonly TorteZa.Core.Managers.IPFMManager _pfmManager;
        private readonly IAplazarOperacionManager _aplazarOperacionManager;
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Copy of InputParameter taken in Initialize; every loading step reads it, so it stays
        /// null until Initialize has run.
        /// </summary>
        private PfmDetalleMovimientoViewModelArgs _inputArgs;
        bool primeraCarga = true;

        /// <summary>
        /// Movement currently shown; it is replaced on each ViewAppearing and passed to every child
        /// view-model, to the transaction detail screen and to the deferral manager.
        /// </summary>
        private Movimiento _movimiento;
        private PfmParcialDetalleInfoMovimientoViewModel _detalleInfoMovimiento;
        private PfmParcialListaTransaccionesViewModel _selectorTransacciones;
        private IMvxCommand _seleccionarTransaccionCommand;
        private IMvxCommand _eliminarTransaccionCommand;
        private PfmParcialDatosOperacionViewModel _datosOperacion;
        private PfmParciaDocumentosAdjuntoViewModel _documentoAdjunto;
        private TarjetaAplazamientoTransferenciaViewModel _tarjetaAplazamiento;
        private IMvxAsyncCommand _aplazarTransferenciaCommand;

        public PfmDetalleMovimientoViewModel(
            IProductsManager productsManager,
            TorteZa.Core.Managers.IPFMManager pfmManager,
            IAplazarOperacionManager aplazarOperacionManager)
        {
            _pfmManager = pfmManager;
            _productsManager = productsManager;
            _aplazarOperacionManager = aplazarOperacionManager;
        }

        public override void Prepare(PfmDetalleMovimientoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is left set here; ViewAppearing clears it in its finally block once
                // loading ends.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                _inputArgs = InputParameter;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation","",-1,"https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Runs on every appearance, so the movement is reloaded and the child view-models are
        /// rebuilt each time the screen comes back.
        /// </summary>
        public async override void ViewAppearing()
        {
            base.ViewAppearing();
            try
            {
                IsBusy = true;
                // The movement must be loaded first, because InitializeData, InitializeOperations
                // and InicializarTarjetaAplazamiento all read _movimiento.
                await LoadMovimiento();
                InitializeData();
                // InitializeOperations is awaited, so Operations is assigned before IsBusy is
                // cleared, and any exception it raises is caught by this try block.
                await InitializeOperations();
                await InicializarTarjetaAplazamiento();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void ViewDisappeared()
        {
            // The busy flag stays set while the screen is away and is cleared only by the finally
            // block of the next ViewAppearing.
            IsBusy = true;

            base.ViewDisappeared();
        }

        private async Task InitializeOperations()
        {
            // Operations are requested only for direct movements flagged Aplazable; otherwise any
            // list from a previous appearance is replaced with null.
            if (_inputArgs.EsTalvotixDirecto && _movimiento.Aplazable)
                Operations = await _productsManager.GetOperationsByContextoOperacion(ContextoOperacion.Movimientos, false, true);
            else
                Operations = null;
        }
        private async Task LoadMovimiento()
        {
            // Direct movements are looked up by account and operation number; all others are
            // looked up only by MovimientoPfmId, through a separate manager call.
            if (_inputArgs.EsTalvotixDirecto)
            {
                // A movement already carried in the arguments is reused as is and no fetch is
                // made; this shortcut exists only on the direct path.
                if (InputParameter?.Movimiento != null)
                {
                    _movimiento = InputParameter.Movimiento;
                }
                else
                {
                    _movimiento = await _productsManager.GetMovimientoById(_inputArgs.NumeroCuenta, _inputArgs.NumeroOperacion, true);
                }
            }
            else
            {
                _movimiento = await _productsManager.GetMovimientoFakeTalvotixPfmById(_inputArgs.MovimientoPfmId);
            }
        }
        /// <summary>
        /// Forwards the already loaded movement together with the identifiers from the input
        /// arguments and the chosen transaction's Id.
        /// </summary>
        private void ShowViewModelDetalleTransaccion(PFMTransaccion transaccion)
        {
            var args = new PfmDetalleTransaccionViewModelArgs()
            {                
                Movimiento = _movimiento,
                NumeroOperacion = _inputArgs.NumeroOperacion,
                NumeroCuenta = _inputArgs.NumeroCuenta,
                MovimientoPfmId = _inputArgs.MovimientoPfmId,
                TransaccionId = transaccion.Id,
                ProductoJson = _inputArgs.ProductoJson
            };


            _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
        }

        /// <summary>
        /// Info and the transaction list are always built. Operation data and attachments are built
        /// only for direct movements, so otherwise DatosOperacion and DocumentoAdjunto keep their
        /// previous value, which is null on the first appearance.
        /// </summary>
        private void InitializeData()
        {
            // Inicializar el componente detalle movimiento
            InitDetalleInfoMovimiento();

            // Inicializar el componente selector de transacciones
            InitSelectorTransacciones();

            // Si es producto directo, inicializar el componente datos operación
            if (_inputArgs.EsTalvotixDirecto)
            {
                InitDatosOperacion();
            }

            // Si es producto directo, inicializar el componente documentos adjuntos
            if (_inputArgs.EsTalvotixDirecto)
            {
                InitDocumentosAdjuntos();
            }

            
        }

        private void InitDetalleInfoMovimiento()
        {
            // Crear nueva parte de la vista
            DetalleInfoMovimiento = PfmParcialDetalleInfoMovimientoViewModel.Create(_movimiento);
        }

        /// <summary>
        /// The casts succeed because both command properties create
        /// MvxCommand&lt;PfmTransaccionViewModel&gt; instances.
        /// </summary>
        private void InitSelectorTransacciones()
        {
            // Crear nueva parte de la vista
            var selector = PfmParcialListaTransaccionesViewModel.Create(_movimiento);

            // Asignarle funcionalidad
            selector.EliminarTransaccionCommand = (MvxCommand<PfmTransaccionViewModel>)EliminarTransaccionCommand;
            // Each row gets the same delete command as the list, so deleting from a row or from
            // the list both run ExecuteEliminarTransaccionCommand.
            foreach (var transaccionViewModel in selector.Transacciones)
            {
                transaccionViewModel.EliminarCommand = selector.EliminarTransaccionCommand;
            }
            selector.SeleccionarTransaccionCommand = (MvxCommand<PfmTransaccionViewModel>)SeleccionarTransaccionCommand;

            // Guardar en el modelo de vista
            SelectorTransacciones = selector;
        }

        private void InitDatosOperacion()
        {
            // Crear nueva parte de la vista
            var datosOperacion = PfmParcialDatosOperacionViewModel.Create(_movimiento, _inputArgs.NumeroCuenta);

            // Guardar en el modelo de vista
            DatosOperacion = datosOperacion;
        }

        private void InitDocumentosAdjuntos()
        {
            // Crear nueva parte de la vista
            var documentoAdjunto = new PfmParciaDocumentosAdjuntoViewModel(_movimiento, _inputArgs.NumeroCuenta, this);

            // Guardar en el modelo de vista
            this.DocumentoAdjunto = documentoAdjunto;
        }

        /// <summary>
        /// Parte de la vista que muestra la información del movimiento seleccionado
        /// </summary>
        public PfmParcialDetalleInfoMovimientoViewModel DetalleInfoMovimiento
        {
            get { return _detalleInfoMovimiento; }
            private set { SetProperty(ref _detalleInfoMovimiento, value); }
        }

        /// <summary>
        /// Parte de la vista que muestra la lista de transacciones
        /// </summary>
        public PfmParcialListaTransaccionesViewModel SelectorTransacciones
        {
            get { return _selectorTransacciones; }
            set { SetProperty(ref _selectorTransacciones, value); }
        }

        /// <summary>
        /// Created lazily once and cached; the can-execute check rejects a null row.
        /// </summary>
        public IMvxCommand SeleccionarTransaccionCommand
        {
            get => _seleccionarTransaccionCommand ?? (_seleccionarTransaccionCommand = new MvxCommand<PfmTransaccionViewModel>((transaccion) => ExecuteSeleccionarTransaccionCommand(transaccion), (transaccion) => CanExecuteSeleccionarTransaccionCommand(transaccion)));
        }

        private void ExecuteSeleccionarTransaccionCommand(PfmTransaccionViewModel transaccion)
        {
            try
            {
                var excepciones = _movimiento.PFMRestoTransacciones.Any();
                ShowViewModelDetalleTransaccion(transaccion.Transaccion);
            }
            catch (Exception ex)
            {
                // Errors here pass false as the second argument, while the loading handlers pass
                // true.
                HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarTransaccionCommand(PfmTransaccionViewModel transaccion)
        {
            return transaccion != null;
        }
        /// <summary>
        /// The async handler is wrapped in an MvxCommand&lt;PfmTransaccionViewModel&gt;, which is
        /// the type the casts in InitSelectorTransacciones require;
        /// ExecuteEliminarTransaccionCommand catches its own exceptions.
        /// </summary>
        public IMvxCommand EliminarTransaccionCommand => _eliminarTransaccionCommand ?? (_eliminarTransaccionCommand = new MvxCommand<PfmTransaccionViewModel>(async (transaccion) => await ExecuteEliminarTransaccionCommand(transaccion), (transaccion) => CanExecuteEliminarTransaccionCommand(transaccion)));

        /// <summary>
        /// The server deletion runs first. The row and the model entry are removed only if it
        /// completes without throwing, so a failed call leaves the list unchanged.
        /// </summary>
        private async Task ExecuteEliminarTransaccionCommand(PfmTransaccionViewModel transaccion)
        {
            try
            {
                IsBusy = true;
                await this.EliminarTransaccionRemoto(transaccion);
                SelectorTransacciones.RemoveTransaccion(transaccion);
                // Keeps _movimiento in step with the visible list; this same object is what the
                // transaction detail screen receives.
                _movimiento.PFMTransacciones.Remove(transaccion.Transaccion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void EliminarTransaccionFromLista(PfmTransaccionViewModel transaccion)
        {

        }

        private async Task EliminarTransaccionRemoto(PfmTransaccionViewModel transaccion)
        {
            // Llamada API
            await _pfmManager.TransaccionEliminar(transaccion.Transaccion);
        }

        private bool CanExecuteEliminarTransaccionCommand(PfmTransaccionViewModel transaccion)
        {
            return transaccion != null;
        }

        /// <summary>
        /// Parte de la vista que muestra los datos de la transferencia
        /// </summary>
        public PfmParcialDatosOperacionViewModel DatosOperacion
        {
            get { return _datosOperacion; }
            set { SetProperty(ref _datosOperacion, value); }
        }

        public PfmParciaDocumentosAdjuntoViewModel DocumentoAdjunto
        {
            get { return _documentoAdjunto; }
            set { SetProperty(ref _documentoAdjunto, value); }
        }

        

        /// <summary>
        /// On iOS the title is emptied before navigating; only the Flat value from the input
        /// arguments is passed on.
        /// </summary>
        public void NavigateToAplazarCompraTarjeta()
        {
            var p = JsonConvert.SerializeObject(_movimiento);

            if (App.IsiOS()) { Title = string.Empty; }

            // Argumentos
            var args = new AplazarCompraTarjetaViewModelArgs()
            {
                Flat = InputParameter?.Flat
            };

            _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
        }

        /// <summary>
        /// Shows the deferral card only when the movement passes the eligibility checks and the
        /// deferral manager returns loan conditions.
        /// </summary>
        private async Task InicializarTarjetaAplazamiento()
        {
            double importe = _movimiento.Importe;
            bool validacionAplazable = false;
            Producto producto = null;
            bool esDebito = importe < 0;
            // Both bounds are inclusive and apply to the absolute amount. An importe of -200 is a
            // debit with an allowed amount, -100 fails the lower bound, and a positive 200 fails
            // esDebito.
            var esImportePermitido = Math.Abs(importe) >= 150 && Math.Abs(importe) <= 27000;
            // EsTalvotixDirecto is true only when both NumeroOperacion and NumeroCuenta are
            // non-empty.
            bool esTalvotixDirecto = InputParameter.EsTalvotixDirecto;
            // True when PFMRestoTransacciones holds at least one entry; both branches below
            // require it.
            var excepciones = _movimiento.PFMRestoTransacciones.Any();

            // With a serialized product, the product must be a CUENTA and the movement must be
            // direct. Without one, a minimal product is built from the account number and the
            // movement's NumeroProducto, and those two checks are skipped.
            if(!string.IsNullOrEmpty(InputParameter.ProductoJson))
            {
                 producto = JsonConvert.DeserializeObject<Producto>(InputParameter.ProductoJson);

                validacionAplazable = producto.Tipo == TipoProducto.CUENTA
                    && esDebito
                    && esTalvotixDirecto
                    && esImportePermitido
                    && excepciones
                    && App.Usuario.EsUsuarioParticularConPermisosOperacion();
            }
            else
            {          
                producto = new Producto{
                    Alias = InputParameter.NumeroCuenta,
                    IBAN = _movimiento.NumeroProducto
                };
                
                  validacionAplazable = esDebito
                    && esImportePermitido
                    && excepciones
                    && App.Usuario.EsUsuarioParticularConPermisosOperacion();
            }


            // The manager is initialized with the movement and product before loan conditions are
            // requested. When validation fails, neither call is made and TarjetaAplazamiento is
            // left as it was.
            if (validacionAplazable)          
            {
                 _aplazarOperacionManager.InicializacionAplazamiento(_movimiento, producto);

                //Si hay códiciones del préstamo mostramos la tarjeta
                if ((await _aplazarOperacionManager.GetCondicionesPrestamo() != null))
                {
                    // The card reuses this view-model's AplazarTransferenciaCommand, whose
                    // can-execute check depends on the card being non-null.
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

        public TarjetaAplazamientoTransferenciaViewModel TarjetaAplazamiento
        {
            get => _tarjetaAplazamiento;
            private set => SetProperty(ref _tarjetaAplazamiento, value);
        }

        public IMvxAsyncCommand AplazarTransferenciaCommand
        {
            get => _aplazarTransferenciaCommand ?? (_aplazarTransferenciaCommand = new MvxAsyncCommand(async () => await ExecuteAplazarTransferenciaCommand(), () => CanExecuteAplazarTransferenciaCommand()));
        }

        /// <summary>
        /// The arguments are created empty; nothing from this screen is copied into them.
        /// </summary>
        private async Task ExecuteAplazarTransferenciaCommand()
        {
            var args = new AplazarMovimientoViewModelArg();

            await _navigationService.Navigate<AplazarMovimientoViewModel, AplazarMovimientoViewModelArg>(args);  
        }

        private bool CanExecuteAplazarTransferenciaCommand()
        {
            return TarjetaAplazamiento != null;
        }
    }

    public class PfmDetalleMovimientoViewModelArgs : BaseViewModelArgs
    {
        public string NumeroOperacion { get; set; }
        public string NumeroCuenta { get; set; }
        public string MovimientoPfmId { get; set; }

        /// <summary>
        /// Computed on every read, so changing either number later changes which loading path
        /// LoadMovimiento takes.
        /// </summary>
        public bool EsTalvotixDirecto
        {
            get
            {
                return !string.IsNullOrEmpty(this.NumeroOperacion)
                       && !string.IsNullOrEmpty(this.NumeroCuenta);
            }
        }

        public string ProductoJson { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can supply a preloaded movement;
        /// LoadMovimiento uses it only for direct movements.
        /// </summary>
        public Movimiento Movimiento { get; internal set; }
    }
}
