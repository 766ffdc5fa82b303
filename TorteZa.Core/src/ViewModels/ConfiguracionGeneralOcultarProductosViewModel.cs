/*
 * Lets the user choose which of their products to hide. It loads the user's accounts and cards,
 * lists them grouped by product class, and records each change to a product's hidden flag against
 * the flag that was loaded. On confirm, it sends the recorded changes to the profiling manager and
 * closes the view. Initialize fills the product-type choices, fetches accounts and cards, and only
 * then sets TipoProductoSeleccionado. That setter rebuilds ListadoProductos from the cached
 * responses. Every row carries the shared toggle command, which edits listadoProductosModificados.
 * OcultarCommand is enabled only while that list holds changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Security;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.ViewModels.PerfilUsuario.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model behind the hide-products settings screen. It shares the cached service responses
    /// and the pending-change list across its rebuild, toggle and save paths.
    /// </summary>
    public class ConfiguracionGeneralOcultarProductosViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used only when saving, to send the pending
        /// hidden-flag changes.
        /// </summary>
        IPerfiladoManager perfiladoManager;
        /// <summary>
        /// Source for the product types with keys 1, 2 and 3 (investment, financing, insurance) in
        /// the rebuild switch.
        /// </summary>
        ProductosPosicionGlobal responsePosicionGlobal;
        /// <summary>
        /// Accounts as loaded from the service. They are used to build rows and, when toggling, as
        /// the baseline hidden state that a row is compared against.
        /// </summary>
        IEnumerable<CuentaManagerModel> responseCuentas;
        /// <summary>
        /// Cards as loaded from the service, used the same way as responseCuentas for rows with
        /// class "TS".
        /// </summary>
        IEnumerable<TarjetaManagerModel> responseTarjetas;
        /// <summary>
        /// Pending changes, one snapshot per product number whose hidden flag now differs from the
        /// loaded one. It is replaced with an empty list on every rebuild of ListadoProductos.
        /// </summary>
        List<PerfiladoProducto> listadoProductosModificados = new List<PerfiladoProducto>();

        /// <summary>
        /// Takes the profiling manager from the MvvmCross IoC container, so it must be registered
        /// before this view model is built.
        /// </summary>
        public ConfiguracionGeneralOcultarProductosViewModel()
        {
            perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        }

        /// <summary>
        /// The order matters: the type list is filled first, then the data is loaded, and the
        /// selection is set last. Setting the selection immediately rebuilds the rows from
        /// ListadoTiposProductos and the cached responses. Any failure goes to HandleTalvotixError,
        /// and busy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Busy stays true across the whole load, so the rebuild started by the selection
                // at the end skips its own 500 ms delay.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await Task.Delay(1000);

                // Must run before the selection below, which indexes ListadoTiposProductos[0].
                LoadSeleccionProductos();

                // Both service calls must finish before the rows can be built from responseCuentas
                // and responseTarjetas.
                await InicializarDatos();

                // Index 0 is the single entry with key 0, so the screen opens on accounts and
                // cards. Because IsBusy is already true, the rebuild runs with no await and
                // completes inside this setter call.
                TipoProductoSeleccionado = ListadoTiposProductos[0];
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

        /// <summary>
        /// Builds the product-type choices. Each key is matched by the switch in
        /// ActualizarListadoProductos, and here only key 0 is offered.
        /// </summary>
        private void LoadSeleccionProductos()
        {
            var productos = new List<KeyValuePair<int, string>>();
            productos.Add(new KeyValuePair<int, string>(
                  key: 0,
                  value: GetLocalizedText("CuentasYTarjetas")
              ));

            ListadoTiposProductos = productos;
        }

        /// <summary>
        /// Both requests are started before either is awaited, so they run at the same time.
        /// </summary>
        private async Task InicializarDatos()
        {
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            Task<IEnumerable<CuentaManagerModel>> cuentasTask = cuentasManager.GetMisCuentas();
            JaltatixManagers.Tarjetas.ITarjetaManager tarjetaManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetaManager>();
            Task<IEnumerable<JaltatixManagers.TarjetaManagerModel>> tarjetasTask = tarjetaManager.GetMisTarjetas(false);

            // Await las tareas después de iniciarlas
            await Task.WhenAll(cuentasTask, tarjetasTask);

            // Both tasks have already finished, so these awaits just hand back the results, or
            // rethrow a failure that WhenAll has already raised to Initialize's catch.
            responseCuentas = await cuentasTask;
            responseTarjetas = await tarjetasTask;
        }

        /// <summary>
        /// Rebuilds ListadoProductos for the selected product type. Any exception is handled with
        /// HandleTalvotixError(ex, false), and busy is always cleared, even when the caller set it.
        /// </summary>
        private async Task ActualizarListadoProductos()
        {
            try
            {
                // A call from a user selection sets busy and pauses 500 ms. A call made while
                // Initialize is already busy skips both steps.
                if (!IsBusy)
                {
                    IsBusy = true;
                    await Task.Delay(500);
                }

                // Switching type discards pending toggles, because the new rows are built from the
                // loaded data with its original hidden flags.
                listadoProductosModificados = new List<PerfiladoProducto>();

                // A key outside 0–3 leaves ListadoProductos as it was.
                switch (TipoProductoSeleccionado.Key)
                {
                    case 0:
                        // The accounts group comes first and the cards group is appended after it,
                        // so the list holds zero, one or two groups depending on which responses
                        // have items.
                        var productosCuentas = GetProductosCuentas(responseCuentas);
                        productosCuentas.AddRange(GetProductosTarjetas(responseTarjetas));
                        ListadoProductos = productosCuentas;
                        break;
                    case 1:
                        ListadoProductos = GetProductosInversion(responsePosicionGlobal);
                        break;
                    case 2:
                        ListadoProductos = GetProductosFinanciacion(responsePosicionGlobal);
                        break;
                    case 3:
                        ListadoProductos = GetProductosSeguros(responsePosicionGlobal);
                        break;
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Wraps all accounts into one group keyed "AH" with one row per account, in response
        /// order. A null or empty response yields an empty list rather than an empty group.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosCuentas(IEnumerable<CuentaManagerModel> responseCuentas)
        {
            List<OcultarProductoItemViewModel> result = new List<OcultarProductoItemViewModel>();

            if (responseCuentas != null && responseCuentas.Any())
            {
                OcultarProductoItemViewModel item = new()
                {
                    Key = "AH",
                    Productos = new ObservableCollection<Productos>()
                };
                foreach (var cuenta in responseCuentas)
                {
                    // Every row gets the same toggle command, so taps on any row reach
                    // ExecuteActualizarListadoProductosModificadosCommand with that row.
                    Productos producto = new Productos
                    {
                        IsOculto = cuenta.Oculto,
                        Nombre = cuenta.Alias,
                        Numero = cuenta.Numero,
                        NumeroOfuscado = $"*{cuenta.Numero.Substring(cuenta.Numero.Length - 4, 4)}",
                        EsConsultable = cuenta.EsConsultable,
                        EsOperable = cuenta.EsOperable,
                        Consultable = GetLocalizedText("Consultable"),
                        Operable = GetLocalizedText("Operable"),
                        ClaseCuenta = "AH",
                        Orden = cuenta.Orden,
                        ActualizarItemCommand = ActualizarListadoProductosModificadosCommand
                    };
                    item.Productos.Add(producto);
                }
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Same as GetProductosCuentas but for cards: one group keyed "TS", or an empty list when
        /// there are no cards.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosTarjetas(IEnumerable<TarjetaManagerModel> responseTarjetas)
        {
            List<OcultarProductoItemViewModel> result = new List<OcultarProductoItemViewModel>();

            if (responseTarjetas != null && responseTarjetas.Any())
            {
                OcultarProductoItemViewModel item = new OcultarProductoItemViewModel()
                {
                    Key = "TS",
                    Productos = new ObservableCollection<Productos>()
                };
                foreach (var tarjeta in responseTarjetas)
                {
                    Productos producto = new Productos
                    {
                        IsOculto = tarjeta.Oculto,
                        Nombre = tarjeta.Alias,
                        Numero = tarjeta.Numero,
                        NumeroOfuscado = $"*{tarjeta.Numero.Substring(tarjeta.Numero.Length - 4, 4)}",
                        EsConsultable = tarjeta.EsConsultable,
                        EsOperable = tarjeta.EsOperable,
                        Consultable = GetLocalizedText("Consultable"),
                        Operable = GetLocalizedText("Operable"),
                        ClaseCuenta = "TS",
                        Orden = tarjeta.Orden,
                        ActualizarItemCommand = ActualizarListadoProductosModificadosCommand
                    };
                    item.Productos.Add(producto);
                }
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Builds groups for key 1 from the Inversion and Ahorro sections of the global position.
        /// Null sections or empty lists are skipped, and a group is added only when the mapped item
        /// holds at least one product. A null responsePosicionGlobal throws, and
        /// ActualizarListadoProductos catches it.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosInversion(ProductosPosicionGlobal responsePosicionGlobal)
        {
            List<OcultarProductoItemViewModel> result = new List<OcultarProductoItemViewModel>();

            InversionDto? inversion = responsePosicionGlobal.Inversion;
            if (inversion != null)
            {
                OcultarProductoItemViewModel item = new OcultarProductoItemViewModel();
                // Funds use the funds-specific mapper because their DTO type is
                // PosicionGlobalCuentaFondosPerfiladaDto. The other sections below use
                // MapperCuentaPerfiladaDto.
                if (inversion.Fondos != null && inversion.Fondos.Any())
                {
                    foreach (var fondos in inversion.Fondos)
                    {
                        item = MapperCuentaFondosPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, fondos);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (inversion.Otros != null && inversion.Otros.Any())
                {
                    foreach (var otros in inversion.Otros)
                    {
                        item = MapperCuentaPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, otros);

                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (inversion.PlanesAhorro != null && inversion.PlanesAhorro.Any())
                {
                    foreach (var planAhorro in inversion.PlanesAhorro)
                    {
                        item = MapperCuentaPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, planAhorro);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (inversion.PlanesEmpleo != null && inversion.PlanesEmpleo.Any())
                {
                    foreach (var planEmpleo in inversion.PlanesEmpleo)
                    {
                        item = MapperCuentaPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, planEmpleo);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (inversion.PlanesPension != null && inversion.PlanesPension.Any())
                {
                    foreach (var planPension in inversion.PlanesPension)
                    {
                        item = MapperCuentaPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, planPension);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (inversion.Valores != null && inversion.Valores.Any())
                {
                    foreach (var valores in inversion.Valores)
                    {
                        item = MapperCuentaPerfiladaDto(inversion.Fondos.ElementAt(0).ClaseCuenta, valores);

                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
            }
            // Deposits from the Ahorro section are appended to the same result, after any
            // investment groups.
            AhorroDto? ahorro = responsePosicionGlobal.Ahorro;
            if (ahorro != null)
            {
                OcultarProductoItemViewModel item = new OcultarProductoItemViewModel();
                if (ahorro.Depositos != null && ahorro.Depositos.Any())
                {
                    foreach (var deposito in ahorro.Depositos)
                    {
                        item = MapperCuentaPerfiladaDto(ahorro.Depositos.ElementAt(0).ClaseCuenta, deposito);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Builds groups for key 3 from the nine insurance subsections, in the fixed order below.
        /// Each group is keyed by the ClaseCuenta of its subsection's first element and is added
        /// only when it has products.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosSeguros(ProductosPosicionGlobal responsePosicionGlobal)
        {
            List<OcultarProductoItemViewModel> result = new List<OcultarProductoItemViewModel>();

            SegurosDto? seguros = responsePosicionGlobal.Seguros;
            if (seguros != null)
            {
                OcultarProductoItemViewModel item = new OcultarProductoItemViewModel();
                if (seguros.SegurosAhorroInversion != null && seguros.SegurosAhorroInversion.Any())
                {
                    foreach (var aI in seguros.SegurosAhorroInversion)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosAhorroInversion.ElementAt(0).ClaseCuenta, aI);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosAhorroSistematico != null && seguros.SegurosAhorroSistematico.Any())
                {
                    foreach (var aS in seguros.SegurosAhorroSistematico)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosAhorroSistematico.ElementAt(0).ClaseCuenta, aS);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.Otros != null && seguros.Otros.Any())
                {
                    foreach (var otros in seguros.Otros)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.Otros.ElementAt(0).ClaseCuenta, otros);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.PlanesPrevision != null && seguros.PlanesPrevision.Any())
                {
                    foreach (var planesPrevision in seguros.PlanesPrevision)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.PlanesPrevision.ElementAt(0).ClaseCuenta, planesPrevision);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosFondosMultifondos != null && seguros.SegurosFondosMultifondos.Any())
                {
                    foreach (var multi in seguros.SegurosFondosMultifondos)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosFondosMultifondos.ElementAt(0).ClaseCuenta, multi);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosPlanesEmpleo != null && seguros.SegurosPlanesEmpleo.Any())
                {
                    foreach (var planesEmpleo in seguros.SegurosPlanesEmpleo)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosPlanesEmpleo.ElementAt(0).ClaseCuenta, planesEmpleo);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosPlanesPensiones != null && seguros.SegurosPlanesPensiones.Any())
                {
                    foreach (var planPensiones in seguros.SegurosPlanesPensiones)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosPlanesPensiones.ElementAt(0).ClaseCuenta, planPensiones);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosRiesgo != null && seguros.SegurosRiesgo.Any())
                {
                    foreach (var riesgo in seguros.SegurosRiesgo)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosRiesgo.ElementAt(0).ClaseCuenta, riesgo);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
                if (seguros.SegurosCyvelin != null && seguros.SegurosCyvelin.Any())
                {
                    foreach (var cyvelin in seguros.SegurosCyvelin)
                    {
                        item = MapperCuentaPerfiladaDto(seguros.SegurosCyvelin.ElementAt(0).ClaseCuenta, cyvelin);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Builds groups for key 2. Only the loans list of the Financiacion section is read, and
        /// its group is keyed by the first loan's ClaseCuenta.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosFinanciacion(ProductosPosicionGlobal responsePosicionGlobal)
        {
            List<OcultarProductoItemViewModel> result = new List<OcultarProductoItemViewModel>();

            FinanciacionDto? financiacion = responsePosicionGlobal.Financiacion;
            if (financiacion != null)
            {
                OcultarProductoItemViewModel item = new OcultarProductoItemViewModel();
                if (financiacion.Prestamos != null && financiacion.Prestamos.Any())
                {
                    foreach (var prestamos in financiacion.Prestamos)
                    {
                        item = MapperCuentaPerfiladaDto(financiacion.Prestamos.ElementAt(0).ClaseCuenta, prestamos);
                    }
                    if (item is not null && item.Productos != null && item.Productos.Any())
                    {
                        result.Add(item);
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Wraps one fund into a group holding a single row. The group key comes from the argument,
        /// while the row's ClaseCuenta comes from the fund itself.
        /// </summary>
        private OcultarProductoItemViewModel MapperCuentaFondosPerfiladaDto(string claseCuenta, PosicionGlobalCuentaFondosPerfiladaDto item)
        {
            OcultarProductoItemViewModel result = new()
            {
                Key = claseCuenta,
                Productos = new ObservableCollection<Productos>()
            };
            Productos producto = new Productos
            {
                IsOculto = item.Oculto,
                Nombre = item.Alias,
                Numero = item.Numero,
                NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                EsConsultable = item.EsConsultable,
                EsOperable = item.EsOperable,
                Consultable = GetLocalizedText("Consultable"),
                Operable = GetLocalizedText("Operable"),
                ClaseCuenta = item.ClaseCuenta,
                Orden = item.Orden,
                ActualizarItemCommand = ActualizarListadoProductosModificadosCommand
            };
            result.Productos.Add(producto);

            result.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();

            return result;
        }

        /// <summary>
        /// Same as MapperCuentaFondosPerfiladaDto, for the general position DTO used by every
        /// section except funds.
        /// </summary>
        private OcultarProductoItemViewModel MapperCuentaPerfiladaDto(string claseCuenta, PosicionGlobalCuentaPerfiladaDto item)
        {
            var result = new OcultarProductoItemViewModel
            {
                Key = claseCuenta,
                Productos = new ObservableCollection<Productos>()
            };
            Productos producto = new Productos
            {
                IsOculto = item.Oculto,
                Nombre = item.Alias,
                Numero = item.Numero,
                NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                EsConsultable = item.EsConsultable,
                EsOperable = item.EsOperable,
                Consultable = GetLocalizedText("Consultable"),
                Operable = GetLocalizedText("Operable"),
                ClaseCuenta = item.ClaseCuenta,
                Orden = item.Orden,
                ActualizarItemCommand = ActualizarListadoProductosModificadosCommand
            };
            result.Productos.Add(producto);

            result.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();

            return result;
        }

        #region Properties

        /// <summary>
        /// The currently shown product type. Its setter always starts a rebuild, even if the value
        /// did not change.
        /// </summary>
        public KeyValuePair<int, string> TipoProductoSeleccionado
        {
            get => tipoProductoSeleccionado;
            set
            {
                SetProperty(ref tipoProductoSeleccionado, value);
                // The task is discarded on purpose: ActualizarListadoProductos catches its own
                // errors, so nothing is lost by not awaiting it.
                _ = ActualizarListadoProductos();
            }
        }
        private KeyValuePair<int, string> tipoProductoSeleccionado;

        /// <summary>
        /// The type choices offered to the view, filled by LoadSeleccionProductos.
        /// </summary>
        public IList<KeyValuePair<int, string>> ListadoTiposProductos
        {
            get => listadoTiposProductos;
            set => SetProperty(ref listadoTiposProductos, value);
        }
        private IList<KeyValuePair<int, string>> listadoTiposProductos;

        /// <summary>
        /// The product groups bound to the view. Their Productos collections hold the rows that the
        /// user toggles.
        /// </summary>
        public List<OcultarProductoItemViewModel> ListadoProductos
        {
            get => listadoProductos;
            set
            {
                SetProperty(ref listadoProductos, value);
                // OcultarCommand depends on this list being non-empty, so its enabled state is
                // re-evaluated on every rebuild.
                OcultarCommand.RaiseCanExecuteChanged();
            }
        }
        private List<OcultarProductoItemViewModel> listadoProductos;

        #endregion

        #region

        /// <summary>
        /// Created lazily once and cached, so every row built in a rebuild shares this same
        /// instance.
        /// </summary>
        public IMvxAsyncCommand<Productos> ActualizarListadoProductosModificadosCommand => actualizarListadoProductosModificadosCommand ?? (actualizarListadoProductosModificadosCommand = new MvxAsyncCommand<Productos>(async (Productos producto) =>
        {
            await ExecuteActualizarListadoProductosModificadosCommand(producto);
        }));
        IMvxAsyncCommand<Productos>? actualizarListadoProductosModificadosCommand;

        /// <summary>
        /// Flips a row's hidden flag and updates the pending list against the loaded baseline,
        /// matched by product number. Example: an account loaded with Oculto false, when tapped,
        /// becomes true and is added. Tapped again, it is back to false, matches the baseline, and
        /// its entry is removed. With no other changes, OcultarCommand becomes disabled.
        /// </summary>
        private async Task ExecuteActualizarListadoProductosModificadosCommand(Productos producto)
        {
            try
            {
                // Any earlier pending entry for this product. Because entries are removed before
                // re-adding, there is at most one per number.
                PerfiladoProducto? productoYaOculto = listadoProductosModificados.Where(p => p.Numero == producto.Numero).FirstOrDefault();
                PerfiladoProducto? perfiladoOriginal = null;

                // The baseline is looked up only for account ("AH") and card ("TS") rows.
                switch (producto.ClaseCuenta)
                {
                    case "AH":
                        perfiladoOriginal = responseCuentas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
                        break;
                    case "TS":
                        perfiladoOriginal = responseTarjetas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
                        break;
                }

                // The row itself is changed, so the view reflects the new state before the pending
                // list is updated.
                producto.IsOculto = !producto.IsOculto;
                PerfiladoProducto? perfiladoProducto = GetPerfiladoProducto(producto);

                // First change away from the loaded state: record it.
                if ((productoYaOculto is null) && (perfiladoOriginal.Oculto != perfiladoProducto.Oculto))
                {
                    listadoProductosModificados.Add(perfiladoProducto);
                }
                else if ((productoYaOculto is not null) && (perfiladoOriginal.Oculto != perfiladoProducto.Oculto))
                {
                    listadoProductosModificados.Remove(productoYaOculto);
                    listadoProductosModificados.Add(perfiladoProducto);
                }
                else if ((productoYaOculto is not null) && (perfiladoOriginal.Oculto == perfiladoProducto.Oculto))
                {
                    listadoProductosModificados.Remove(productoYaOculto);
                }

                // Adding or removing entries can switch whether saving is allowed.
                OcultarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Returns a new snapshot each call, so later flips on the row do not alter entries already
        /// in the pending list.
        /// </summary>
        private PerfiladoProducto GetPerfiladoProducto(Productos producto) =>
            new()
            {
                Alias = producto.Nombre,
                ClaseCuenta = producto.ClaseCuenta,
                EsConsultable = producto.EsConsultable,
                EsOperable = producto.EsOperable,
                Numero = producto.Numero,
                Oculto = producto.IsOculto,
                Orden = producto.Orden
            };

        /// <summary>
        /// Selects a product type from its key/value pair. The instance is cached after first use.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTiposProductoCommand =>
         seleccionarTiposProductoCommand
         ?? (seleccionarTiposProductoCommand =
         new MvxAsyncCommand<KeyValuePair<int, string>>(async (KeyValuePair<int, string> producto) =>
         {
             await ExecuteSeleccionarTiposProductoCommand(producto);
         }));
        IMvxAsyncCommand<KeyValuePair<int, string>>? seleccionarTiposProductoCommand;

        private async Task ExecuteSeleccionarTiposProductoCommand(KeyValuePair<int, string> producto)
        {
            // The key check avoids a rebuild that would discard pending changes when the user
            // picks the type already shown.
            if (this.TipoProductoSeleccionado.Key != producto.Key)
            {
                this.TipoProductoSeleccionado = producto;
            }
        }

        /// <summary>
        /// Selects a product type by its display text. The instance is cached after first use.
        /// </summary>
        public IMvxAsyncCommand<string> SeleccionarProductoCommand =>
         seleccionarProductoCommand
         ?? (seleccionarProductoCommand =
         new MvxAsyncCommand<string>(async (string producto) =>
         {
             await ExecuteSeleccionarProductoCommand(producto);
         }));
        IMvxAsyncCommand<string>? seleccionarProductoCommand;

        private async Task ExecuteSeleccionarProductoCommand(string producto)
        {
            // If no choice has this text, FirstOrDefault returns the default pair with key 0.
            // While type 0 is shown, that means nothing happens.
            var tipoProducto = ListadoTiposProductos.Where(t => t.Value == producto).FirstOrDefault();
            if (this.TipoProductoSeleccionado.Key != tipoProducto.Key)
            {
                this.TipoProductoSeleccionado = tipoProducto;
            }
        }

        /// <summary>
        /// Created once, with CanExecuteOcultarCommand as its enabled check.
        /// </summary>
        public IMvxAsyncCommand OcultarCommand => ocultarCommand ?? (ocultarCommand = new MvxAsyncCommand(async () => { await ExecuteOcultarCommand(); }, CanExecuteOcultarCommand));
        IMvxAsyncCommand? ocultarCommand;
        /// <summary>
        /// Sends all pending changes in one request and then closes the view. If the update throws,
        /// Close is skipped, the error is handled, and the screen stays open with its pending list
        /// kept.
        /// </summary>
        private async Task ExecuteOcultarCommand()
        {
            try
            {
                IsBusy = true;
                // With no pending changes, no request is sent and the view just closes.
                if (listadoProductosModificados != null && listadoProductosModificados.Any())
                {
                    PerfilProductosUpdateRequest request = new PerfilProductosUpdateRequest
                    {
                        Cambios = listadoProductosModificados
                    };
                    await perfiladoManager.UpdatePerfiladoProductos(request);
                }
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// True only when at least one hidden flag differs from the loaded state and some products
        /// are shown. It is re-checked from the ListadoProductos setter and after each toggle.
        /// </summary>
        private bool CanExecuteOcultarCommand() => listadoProductosModificados != null &&
             listadoProductosModificados.Any()
             && this.ListadoProductos != null
             && this.ListadoProductos.Any()
             ;

        #endregion
    }
}
