/*
 * Lets the user review their accounts and cards and toggle, for each product, whether it can be
 * consulted and whether it can be operated, then confirm the changes through a signature step. On
 * start it loads accounts and cards in parallel, builds a one-entry product type list and selects
 * that entry, and the selection setter rebuilds the grouped product list bound to the view. Each
 * toggle command flips a flag on a product and keeps listadoProductosModificados holding only the
 * products whose flags differ from the copy loaded at start; that list decides whether the confirm
 * command is enabled. Confirming sends the pending list to the profiling manager and opens a
 * signature panel; a successful signature finalizes the operation and closes the view, while any
 * edit made during signing hides the panel again.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels.PerfilUsuario.Parcial;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The profiling manager is resolved from the MvvmCross IoC container at construction, and the
    /// account and card managers are resolved during loading, so all three must be registered
    /// before this view model is created and initialized.
    /// </summary>
    public class ConfiguracionGeneralGestionOperabilidadViewModel
        : BaseViewModel
    {
        #region Variables

        /// <summary>
        /// Used twice per confirmation: once to start the operability change with the pending list,
        /// and once to finalize it with the signed result.
        /// </summary>
        private IPerfiladoManager perfiladoManager;
        /// <summary>
        /// Source for the lists built for type keys 1 to 3; the builders read its Inversion,
        /// Ahorro, Financiacion and Seguros parts.
        /// </summary>
        private ProductosPosicionGlobal responsePosicionGlobal;
        /// <summary>
        /// Accounts as loaded at start; each toggle looks up the entry with the same Numero here to
        /// decide whether a change is still pending.
        /// </summary>
        private IEnumerable<CuentaManagerModel> responseCuentas;
        /// <summary>
        /// Cards as loaded at start, used the same way as responseCuentas for products with class
        /// code "TS".
        /// </summary>
        private IEnumerable<TarjetaManagerModel> responseTarjetas;

        /// <summary>
        /// Current product type; its Key selects the branch taken in ActualizarListadoProductos.
        /// </summary>
        private KeyValuePair<int, string> tipoProductoSeleccionado;
        private IList<KeyValuePair<int, string>> listadoTiposProductos;

        /// <summary>
        /// Groups shown to the view, each with a Key and its own collection of products.
        /// </summary>
        private List<OcultarProductoItemViewModel> listadoProductos;

        /// <summary>
        /// Command caches, each null until the matching property is first read and then reused for
        /// the lifetime of the view model.
        /// </summary>
        private IMvxAsyncCommand<Productos> actualizarListadoProductosModificadosCommand;
        private IMvxAsyncCommand<Productos> actualizarListadoProductosModificadosConsultableCommand;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarTiposProductoCommand;
        private IMvxAsyncCommand<string> seleccionarProductoCommand;

        private IMvxAsyncCommand ocultarCommand;
        /// <summary>
        /// Pending changes to send on confirmation. It holds at most one entry per Numero, each
        /// holding the flags the user chose, and only while those flags differ from the loaded
        /// copy. It is replaced by an empty list whenever the product list is rebuilt, so changing
        /// the product type drops pending edits.
        /// </summary>
        private List<PerfiladoProducto> listadoProductosModificados = new List<PerfiladoProducto>();

        private bool _firmaVisible;
        /// <summary>
        /// Current signature view model; it is replaced each time a confirmation starts.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// True from a successful start of the signature operation until it finishes, fails, or is
        /// discarded by a later toggle.
        /// </summary>
        private bool isFirma;

        #endregion

        #region Constructors

        public ConfiguracionGeneralGestionOperabilidadViewModel()
        {
            // Resolved once here, while the account and card managers are resolved on each load in
            // InicializarDatos.
            perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        }

        #endregion

        #region Overrides de BaseViewModel

        /// <summary>
        /// Order matters: data must be loaded before the product type is selected, because the
        /// selection setter rebuilds the list from responseCuentas and responseTarjetas. If any
        /// step throws, the error goes to the shared handler and the selection is not set; IsBusy
        /// is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Waits one second with the busy indicator shown before the type list is built and
                // the data is loaded.
                await Task.Delay(1000);

                LoadSeleccionProductos();

                await InicializarDatos();
                // Setting the property, not the field, triggers ActualizarListadoProductos.
                // Because IsBusy is already true here, that call skips its own half-second delay.
                // Index 0 exists because LoadSeleccionProductos has just added one entry.
                TipoProductoSeleccionado = ListadoTiposProductos[0];
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Builds the product type list with a single entry: key 0, for accounts and cards, with a
        /// localized label.
        /// </summary>
        private void LoadSeleccionProductos()
        {
            var generalProducts = new List<KeyValuePair<int, string>>();
            generalProducts.Add(new KeyValuePair<int, string>(0, GetLocalizedText("CuentasYTarjetas")));
            ListadoTiposProductos = generalProducts;
        }

        /// <summary>
        /// Starts both requests before awaiting either, so they run concurrently. Task.WhenAll
        /// throws if either request fails, and in that case neither response field is assigned. The
        /// two final awaits only unwrap results from tasks that have already completed.
        /// </summary>
        private async Task InicializarDatos()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentasTask = cuentasManager.GetMisCuentas();

            var tarjetaManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetaManager>();
            var tarjetasTask = tarjetaManager.GetMisTarjetas(false);

            await Task.WhenAll(cuentasTask, tarjetasTask);

            responseCuentas = await cuentasTask;
            responseTarjetas = await tarjetasTask;
        }

        /// <summary>
        /// Rebuilds ListadoProductos for the selected type and resets the pending changes and the
        /// signature flag. When called while already busy, as during Initialize, it skips the
        /// delay, but its finally block clears IsBusy either way. A key with no matching case
        /// leaves the current list as it was.
        /// </summary>
        private async Task ActualizarListadoProductos()
        {
            try
            {
                if (!IsBusy)
                {
                    IsBusy = true;
                    await Task.Delay(500);
                }

                // A new list instance is assigned rather than clearing the old one, so the object
                // earlier handed to a signature request is not emptied.
                listadoProductosModificados = new List<PerfiladoProducto>();
                IsFirma = false;

                switch (TipoProductoSeleccionado.Key)
                {
                    // Key 0 yields up to two groups: accounts ("AH") first, then cards ("TS").
                    // Either group is left out when its response is null or empty.
                    case 0:
                        List<OcultarProductoItemViewModel> generalProducts = GetProductosCuentas(responseCuentas);
                        generalProducts.AddRange(GetProductosTarjetas(responseTarjetas));
                        ListadoProductos = generalProducts;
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
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns an empty list for null or empty input; otherwise it returns one group keyed "AH"
        /// with one product per account, in response order. Each product starts not hidden and has
        /// both toggle commands wired to this view model. Its masked number is "*" followed by the
        /// last four characters, so Numero "123456789012" gives "*9012". A number shorter than four
        /// characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosCuentas(IEnumerable<CuentaManagerModel> responseCuentas)
        {
            List<OcultarProductoItemViewModel> lstOcultar = new List<OcultarProductoItemViewModel>();
            if (responseCuentas != null && responseCuentas.Any())
            {
                OcultarProductoItemViewModel ocultarProductoAhorro = new OcultarProductoItemViewModel();
                ocultarProductoAhorro.Key = "AH";
                ocultarProductoAhorro.Productos = new ObservableCollection<Productos>();
                foreach (var item in responseCuentas)
                {
                    CalcularCuentaPuedeEditarConsultable(item);
                    CalcularCuentaPuedeEditarOperable(item);

                    Productos itemProd = new Productos
                    {
                        IsOculto = false,
                        Nombre = item.Alias,
                        Numero = item.Numero,
                        NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                        EsConsultable = item.EsConsultable,
                        EsOperable = item.EsOperable,
                        EsConsultableEditable = CalcularCuentaPuedeEditarConsultable(item),
                        EsOperableEditable = CalcularCuentaPuedeEditarOperable(item),
                        Consultable = GetLocalizedText("Consultable"),
                        Operable = GetLocalizedText("Operable"),
                        ClaseCuenta = "AH",
                        Orden = item.Orden,
                        ActualizarItemCommand = ActualizarListadoProductosModificadosCommand,
                        ActualizarItemConsultableCommand = ActualizarListadoProductosModificadosConsultableCommand
                    };

                    ocultarProductoAhorro.Productos.Add(itemProd);


                    ocultarProductoAhorro.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();
                }

                lstOcultar.Add(ocultarProductoAhorro);
            }

            return lstOcultar;
        }

        /// <summary>
        /// Consulting can be toggled on every account.
        /// </summary>
        private bool CalcularCuentaPuedeEditarConsultable(CuentaManagerModel item)
        {
            return true;
        }

        /// <summary>
        /// Operating is locked only when all four conditions hold: the number is longer than 12
        /// characters, its characters at index 10 and 11 are "09", Modo is "90" and Convenio is 0.
        /// For example, a 14-character number with "09" at index 10, Modo "90" and Convenio 0
        /// returns false, while the same account with Convenio 1 returns true. The length check
        /// runs first, so shorter numbers never reach Substring here.
        /// </summary>
        private bool CalcularCuentaPuedeEditarOperable(CuentaManagerModel item)
        {
            if ((item.Numero.Length > 12 && item.Numero.Substring(10, 2) == "09" && item.Modo == "90" && item.Convenio == 0) == false)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same shape as GetProductosCuentas, but the group is keyed "TS" and both flags are always
        /// editable for cards.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosTarjetas(IEnumerable<TarjetaManagerModel> responseTarjetas)
        {
            List<OcultarProductoItemViewModel> lstOcultar = new List<OcultarProductoItemViewModel>();
            if (responseTarjetas != null && responseTarjetas.Any())
            {
                OcultarProductoItemViewModel ocultarProductoTarjetas = new OcultarProductoItemViewModel();
                ocultarProductoTarjetas.Key = "TS";
                ocultarProductoTarjetas.Productos = new ObservableCollection<Productos>();
                foreach (var item in responseTarjetas)
                {
                    Productos itemProd = new Productos
                    {
                        IsOculto = false,
                        Nombre = item.Alias,
                        Numero = item.Numero,
                        NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                        EsConsultable = item.EsConsultable,
                        EsOperable = item.EsOperable,
                        EsConsultableEditable = true,
                        EsOperableEditable = true,
                        Consultable = GetLocalizedText("Consultable"),
                        Operable = GetLocalizedText("Operable"),
                        ClaseCuenta = "TS",
                        Orden = item.Orden,
                        ActualizarItemCommand = ActualizarListadoProductosModificadosCommand,
                        ActualizarItemConsultableCommand = ActualizarListadoProductosModificadosConsultableCommand
                    };

                    ocultarProductoTarjetas.Productos.Add(itemProd);


                    ocultarProductoTarjetas.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();
                }

                lstOcultar.Add(ocultarProductoTarjetas);
            }

            return lstOcultar;
        }

        /// <summary>
        /// Builds investment groups from responsePosicionGlobal.Inversion (funds, others, savings
        /// plans, employment plans, pension plans and securities), then adds deposits from the
        /// Ahorro part. Each category adds at most one group, and only if the mapper result holds
        /// products; null or empty categories are skipped. If responsePosicionGlobal itself is
        /// null, reading its parts throws.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosInversion(ProductosPosicionGlobal responsePosicionGlobal)
        {

            List<OcultarProductoItemViewModel> lstOcultar = new List<OcultarProductoItemViewModel>();

            var item = responsePosicionGlobal.Inversion;
            if (item != null)
            {
                OcultarProductoItemViewModel ocultarProducto = new OcultarProductoItemViewModel();

                if (item.Fondos != null && item.Fondos.Any())
                {
                    // Funds go through the fund-specific mapper; every other category here uses
                    // MapperCuentaPerfiladaDto.
                    foreach (var itemCuentaBD in item.Fondos)
                        ocultarProducto = MapperCuentaFondosPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (item.Otros != null && item.Otros.Any())
                {
                    foreach (var itemCuentaBD in item.Otros)
                        ocultarProducto = MapperCuentaPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (item.PlanesAhorro != null && item.PlanesAhorro.Any())
                {
                    foreach (var itemCuentaBD in item.PlanesAhorro)
                        ocultarProducto = MapperCuentaPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (item.PlanesEmpleo != null && item.PlanesEmpleo.Any())
                {
                    foreach (var itemCuentaBD in item.PlanesEmpleo)
                        ocultarProducto = MapperCuentaPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (item.PlanesPension != null && item.PlanesPension.Any())
                {
                    foreach (var itemCuentaBD in item.PlanesPension)
                        ocultarProducto = MapperCuentaPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (item.Valores != null && item.Valores.Any())
                {
                    foreach (var itemCuentaBD in item.Valores)
                        ocultarProducto = MapperCuentaPerfiladaDto(item.Fondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }
            }

            // Deposits come from the Ahorro part but are added to this same investment list, keyed
            // by the class code of the first deposit.
            var itemAhorroInversion = responsePosicionGlobal.Ahorro;
            if (itemAhorroInversion != null)
            {
                OcultarProductoItemViewModel ocultarProductoAI = new OcultarProductoItemViewModel();
                if (itemAhorroInversion.Depositos != null && itemAhorroInversion.Depositos.Any())
                {
                    foreach (var itemCuentaBD in itemAhorroInversion.Depositos)
                        ocultarProductoAI = MapperCuentaPerfiladaDto(itemAhorroInversion.Depositos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProductoAI != null && ocultarProductoAI.Productos != null && ocultarProductoAI.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProductoAI);
                    }
                }
            }

            return lstOcultar;
        }

        /// <summary>
        /// Adds at most one group for each of the nine insurance categories, in the fixed order of
        /// these checks. Each group is keyed by the class code of its category's first element, and
        /// a null Seguros part gives an empty list.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosSeguros(ProductosPosicionGlobal responsePosicionGlobal)
        {

            List<OcultarProductoItemViewModel> lstOcultar = new List<OcultarProductoItemViewModel>();

            var itemSeguros = responsePosicionGlobal.Seguros;
            if (itemSeguros != null)
            {
                OcultarProductoItemViewModel ocultarProducto = new OcultarProductoItemViewModel();
                if (itemSeguros.SegurosAhorroInversion != null && itemSeguros.SegurosAhorroInversion.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosAhorroInversion)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosAhorroInversion.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosAhorroSistematico != null && itemSeguros.SegurosAhorroSistematico.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosAhorroSistematico)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosAhorroSistematico.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.Otros != null && itemSeguros.Otros.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.Otros)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.Otros.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.PlanesPrevision != null && itemSeguros.PlanesPrevision.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.PlanesPrevision)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.PlanesPrevision.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosFondosMultifondos != null && itemSeguros.SegurosFondosMultifondos.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosFondosMultifondos)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosFondosMultifondos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosPlanesEmpleo != null && itemSeguros.SegurosPlanesEmpleo.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosPlanesEmpleo)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosPlanesEmpleo.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosPlanesPensiones != null && itemSeguros.SegurosPlanesPensiones.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosPlanesPensiones)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosPlanesPensiones.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosRiesgo != null && itemSeguros.SegurosRiesgo.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosRiesgo)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosRiesgo.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

                if (itemSeguros.SegurosCyvelin != null && itemSeguros.SegurosCyvelin.Any())
                {
                    foreach (var itemCuentaBD in itemSeguros.SegurosCyvelin)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemSeguros.SegurosCyvelin.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }

            }

            return lstOcultar;
        }

        /// <summary>
        /// Only loans (Prestamos) are read from the financing part; a null part or an empty loan
        /// list gives an empty result.
        /// </summary>
        private List<OcultarProductoItemViewModel> GetProductosFinanciacion(ProductosPosicionGlobal responsePosicionGlobal)
        {
            List<OcultarProductoItemViewModel> lstOcultar = new List<OcultarProductoItemViewModel>();

            var itemFinanciacion = responsePosicionGlobal.Financiacion;
            if (itemFinanciacion != null)
            {
                OcultarProductoItemViewModel ocultarProducto = new OcultarProductoItemViewModel();

                if (itemFinanciacion.Prestamos != null && itemFinanciacion.Prestamos.Any())
                {
                    foreach (var itemCuentaBD in itemFinanciacion.Prestamos)
                        ocultarProducto = MapperCuentaPerfiladaDto(itemFinanciacion.Prestamos.ElementAt(0).ClaseCuenta, itemCuentaBD);

                    if (ocultarProducto != null && ocultarProducto.Productos != null && ocultarProducto.Productos.Any())
                    {
                        lstOcultar.Add(ocultarProducto);
                    }
                }
            }

            return lstOcultar;
        }

        /// <summary>
        /// Wraps one fund in a new single-product group. The group's Key is the given class code,
        /// while the product keeps the fund's own ClaseCuenta. The masked number, the not-hidden
        /// start state and the wired commands follow the account builder.
        /// </summary>
        private OcultarProductoItemViewModel MapperCuentaFondosPerfiladaDto(string claseCuenta, PosicionGlobalCuentaFondosPerfiladaDto item)
        {
            OcultarProductoItemViewModel ocultarProducto = new OcultarProductoItemViewModel();
            ocultarProducto.Key = claseCuenta;
            ocultarProducto.Productos = new ObservableCollection<Productos>();

            Productos prod = new Productos
            {
                IsOculto = false,
                Nombre = item.Alias,
                Numero = item.Numero,
                NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                EsConsultable = item.EsConsultable,
                EsOperable = item.EsOperable,
                Consultable = GetLocalizedText("Consultable"),
                Operable = GetLocalizedText("Operable"),
                ClaseCuenta = item.ClaseCuenta,
                Orden = item.Orden,
                ActualizarItemCommand = ActualizarListadoProductosModificadosCommand,
                ActualizarItemConsultableCommand = ActualizarListadoProductosModificadosConsultableCommand
            };

            ocultarProducto.Productos.Add(prod);


            ocultarProducto.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();

            return ocultarProducto;
        }

        /// <summary>
        /// Same mapping as MapperCuentaFondosPerfiladaDto, for the general position DTO type.
        /// </summary>
        private OcultarProductoItemViewModel MapperCuentaPerfiladaDto(string claseCuenta, PosicionGlobalCuentaPerfiladaDto item)
        {
            OcultarProductoItemViewModel ocultarProducto = new OcultarProductoItemViewModel();
            ocultarProducto.Key = claseCuenta;
            ocultarProducto.Productos = new ObservableCollection<Productos>();

            Productos prod = new Productos
            {
                IsOculto = false,
                Nombre = item.Alias,
                Numero = item.Numero,
                NumeroOfuscado = $"*{item.Numero.Substring(item.Numero.Length - 4, 4)}",
                EsConsultable = item.EsConsultable,
                EsOperable = item.EsOperable,
                Consultable = GetLocalizedText("Consultable"),
                Operable = GetLocalizedText("Operable"),
                ClaseCuenta = item.ClaseCuenta,
                Orden = item.Orden,
                ActualizarItemCommand = ActualizarListadoProductosModificadosCommand,
                ActualizarItemConsultableCommand = ActualizarListadoProductosModificadosConsultableCommand
            };

            ocultarProducto.Productos.Add(prod);


            ocultarProducto.Productos.OrderBy(p => p.Nombre).ThenBy(o => o.Orden).ToList();

            return ocultarProducto;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every assignment starts a list rebuild, even when the value is unchanged. The two
        /// selection commands compare keys first so that reselecting the current type does not
        /// rebuild the list and drop pending changes.
        /// </summary>
        public KeyValuePair<int, string> TipoProductoSeleccionado
        {
            get { return tipoProductoSeleccionado; }
            set
            {
                SetProperty(ref tipoProductoSeleccionado, value);
                ActualizarListadoProductos();
            }
        }

        public IList<KeyValuePair<int, string>> ListadoTiposProductos
        {
            get { return listadoTiposProductos; }
            set { SetProperty(ref listadoTiposProductos, value); }
        }

        /// <summary>
        /// Raises CanExecuteChanged on OcultarCommand because whether confirmation is allowed
        /// depends on this list being non-empty.
        /// </summary>
        public List<OcultarProductoItemViewModel> ListadoProductos
        {
            get { return listadoProductos; }
            set
            {
                SetProperty(ref listadoProductos, value);
                OcultarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Every product built in this class holds this same cached instance, and the handler
        /// expects the toggled product as its parameter.
        /// </summary>
        public IMvxAsyncCommand<Productos> ActualizarListadoProductosModificadosCommand
        {
            get
            {
                actualizarListadoProductosModificadosCommand =
                    actualizarListadoProductosModificadosCommand ??
                    new MvxAsyncCommand<Productos>(async (producto) =>
                    {
                        await ExecuteActualizarListadoProductosModificadosCommand(producto);
                    });
                return actualizarListadoProductosModificadosCommand;
            }
        }

        /// <summary>
        /// Flips EsOperable on the bound product, forcing it off when the product is not
        /// consultable, then reconciles the pending list against the loaded copy with the same
        /// Numero. That loaded copy is looked up only for class codes "AH" and "TS", the two codes
        /// set by the account and card builders.
        /// </summary>
        private async Task ExecuteActualizarListadoProductosModificadosCommand(Productos producto)
        {
            // Once the signature step has started, any further edit discards it.
            // DestroyFirmaCommand hides the signature panel and keeps the pending changes, so this
            // edit is merged with the earlier ones.
            if (IsFirma)
            {
                await DestroyFirmaCommand();
            }

            // Pending entry for this product, matched by Numero; the reconciliation below keeps at
            // most one such entry.
            var productoGuardado = listadoProductosModificados.Where(p => p.Numero == producto.Numero).FirstOrDefault();

            PerfiladoProducto perfiladoProductoBD = null;
            if (producto.ClaseCuenta == "AH")
            {
                perfiladoProductoBD = responseCuentas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
            }

            if(producto.ClaseCuenta == "TS")
                perfiladoProductoBD = responseTarjetas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
        
            // Example: a consultable product loaded as not operable becomes operable, while a
            // non-consultable product stays not operable whatever it was before.
            producto.EsOperable = !producto.EsOperable;
            if (producto.EsConsultable == false)
            {
                producto.EsOperable = false;
            }

            PerfiladoProducto perfiladoProductoModificado = GetPerfiladoProducto(producto);

            // Three outcomes: with no pending entry and differing flags, an entry is added; with a
            // pending entry and flags that still differ, it is replaced; with a pending entry and
            // flags back at the loaded values, it is removed. No pending entry with matching flags
            // changes nothing. For a product loaded as operable, the first toggle adds an entry
            // and the second removes it.
            if (productoGuardado == null && (perfiladoProductoBD.EsOperable != perfiladoProductoModificado.EsOperable || perfiladoProductoBD.EsConsultable != perfiladoProductoModificado.EsConsultable))
            {
                listadoProductosModificados.Add(perfiladoProductoModificado);
            }
            else if (productoGuardado != null && (perfiladoProductoBD.EsOperable != perfiladoProductoModificado.EsOperable || perfiladoProductoBD.EsConsultable != perfiladoProductoModificado.EsConsultable))
            {
                listadoProductosModificados.Remove(productoGuardado);
                listadoProductosModificados.Add(perfiladoProductoModificado);
            }
            else if (productoGuardado != null && perfiladoProductoBD.EsOperable == perfiladoProductoModificado.EsOperable && perfiladoProductoBD.EsConsultable == perfiladoProductoModificado.EsConsultable)
            {
                listadoProductosModificados.Remove(productoGuardado);
            }

            // Refreshes the confirm button, since the pending list may have just become empty or
            // non-empty.
            OcultarCommand.RaiseCanExecuteChanged();
        }

        public IMvxAsyncCommand<Productos> ActualizarListadoProductosModificadosConsultableCommand
        {
            get
            {
                actualizarListadoProductosModificadosConsultableCommand =
                    actualizarListadoProductosModificadosConsultableCommand ??
                    new MvxAsyncCommand<Productos>(async (producto) =>
                    {
                        await ExecuteActualizarListadoProductosModificadosConsultableCommand(producto);
                    });
                return actualizarListadoProductosModificadosConsultableCommand;
            }
        }

        /// <summary>
        /// Same reconciliation as the operable handler, but it flips EsConsultable. Turning
        /// consulting off also turns operating off, and turning it back on leaves operating off.
        /// Example: a product loaded as {consultable, operable} becomes {false, false} and is
        /// added; toggling consulting back gives {true, false}, which still differs and replaces
        /// the entry; a later operable toggle restores {true, true} and removes it.
        /// </summary>
        private async Task ExecuteActualizarListadoProductosModificadosConsultableCommand(Productos producto)
        {
            if (IsFirma)
            {
                await DestroyFirmaCommand();
            }

            var productoGuardado = listadoProductosModificados.Where(p => p.Numero == producto.Numero).FirstOrDefault();

            PerfiladoProducto perfiladoProductoBD = null;
            if (producto.ClaseCuenta == "AH")
            {
                perfiladoProductoBD = responseCuentas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
            }

            if (producto.ClaseCuenta == "TS")
                perfiladoProductoBD = responseTarjetas.Where(o => o.Numero == producto.Numero).FirstOrDefault();
                
            producto.EsConsultable = !producto.EsConsultable;
            if (producto.EsConsultable == false)
            {
                producto.EsOperable = false;
            }

            PerfiladoProducto perfiladoProductoModificado = GetPerfiladoProducto(producto);

            if (productoGuardado == null && (perfiladoProductoBD.EsOperable != perfiladoProductoModificado.EsOperable || perfiladoProductoBD.EsConsultable != perfiladoProductoModificado.EsConsultable))
            {
                listadoProductosModificados.Add(perfiladoProductoModificado);
            }
            else if (productoGuardado != null && (perfiladoProductoBD.EsOperable != perfiladoProductoModificado.EsOperable || perfiladoProductoBD.EsConsultable != perfiladoProductoModificado.EsConsultable))
            {
                listadoProductosModificados.Remove(productoGuardado);
                listadoProductosModificados.Add(perfiladoProductoModificado);
            }
            else if (productoGuardado != null && perfiladoProductoBD.EsOperable == perfiladoProductoModificado.EsOperable && perfiladoProductoBD.EsConsultable == perfiladoProductoModificado.EsConsultable)
            {
                listadoProductosModificados.Remove(productoGuardado);
            }

            OcultarCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Copies the product's identity and current flags into a new PerfiladoProducto, so later
        /// toggles on the bound product do not alter the flag values of snapshots already stored in
        /// the pending list.
        /// </summary>
        private PerfiladoProducto GetPerfiladoProducto(Productos producto)
        {
            var perfiladoProductoModificado = new PerfiladoProducto
            {
                Alias = producto.Nombre,
                ClaseCuenta = producto.ClaseCuenta,
                EsConsultable = producto.EsConsultable,
                EsOperable = producto.EsOperable,
                Numero = producto.Numero,
                Oculto = producto.IsOculto,
                Orden = producto.Orden
            };

            return perfiladoProductoModificado;
        }

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTiposProductoCommand
        {
            get
            {
                seleccionarTiposProductoCommand =
                    seleccionarTiposProductoCommand ??
                    new MvxAsyncCommand<KeyValuePair<int, string>>(async (producto) =>
                    {
                        await ExecuteSeleccionarTiposProductoCommand(producto);
                    });
                return seleccionarTiposProductoCommand;
            }
        }

        /// <summary>
        /// Only a different key triggers the setter.
        /// </summary>
        private async Task ExecuteSeleccionarTiposProductoCommand(KeyValuePair<int, string> producto)
        {

            if (TipoProductoSeleccionado.Key != producto.Key)
            {
                TipoProductoSeleccionado = producto;
            }
        }
        public IMvxAsyncCommand<string> SeleccionarProductoCommand
        {
            get
            {
                seleccionarProductoCommand =
                    seleccionarProductoCommand ??
                    new MvxAsyncCommand<string>(async (producto) =>
                    {
                        await ExecuteSeleccionarProductoCommand(producto);
                    });
                return seleccionarProductoCommand;
            }
        }

        /// <summary>
        /// Finds the type by its displayed text. With no match, FirstOrDefault yields the default
        /// pair (key 0, null text), which is selected only when the current key is not 0.
        /// </summary>
        private async Task ExecuteSeleccionarProductoCommand(string producto)
        {
            var val = ListadoTiposProductos.Where(t => t.Value == producto).FirstOrDefault();
            if (TipoProductoSeleccionado.Key != val.Key)
            {
                TipoProductoSeleccionado = val;
            }
        }

        /// <summary>
        /// Cached with CanExecuteOcultarCommand as its guard. The code refreshes that guard with
        /// RaiseCanExecuteChanged after each change to the pending list and each assignment of
        /// ListadoProductos.
        /// </summary>
        public IMvxAsyncCommand OcultarCommand => ocultarCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteOcultarCommand();
        },
        CanExecuteOcultarCommand);

        /// <summary>
        /// The signature panel is shown and IsFirma is set only after the operation start succeeds.
        /// On failure, both keep their previous values and the pending list is kept.
        /// </summary>
        private async Task ExecuteOcultarCommand()
        {
            try
            {
                IsBusy = true;

                await InicializarOperacionFirma();

                FirmaVisible = true;

                IsFirma = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteOcultarCommand()
        {
            // Enabled only when there is at least one pending change and the product list is
            // non-empty.
            return listadoProductosModificados != null && listadoProductosModificados.Any() && ListadoProductos != null && ListadoProductos.Any();
        }
        /// <summary>
        /// Inicializar la operatividad para llevar a cabo el proceso de firma
        /// </summary>
        private async Task InicializarOperacionFirma()
        {
            IniciarModificarOperatividadRequest request = new IniciarModificarOperatividadRequest
            {
                ModificarOperatividad = listadoProductosModificados
            };

            // The signature URL is the only part of the start result used afterwards.
            var result = await perfiladoManager.IniciarModificarOperatividad(request);
            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                UrlFirma = result.UrlFirma
            };
            // A new signature view model replaces any earlier one. Its confirm command is wired to
            // FirmarCommand before initialization, so completing the signature comes back through
            // ExecuteFirmarCommand.
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, 
                GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }

        #region Firma

        /// <summary>
        /// Bound to the signature panel's visibility; it can only be changed from within this
        /// class.
        /// </summary>
        public bool FirmaVisible
        {
            get { return _firmaVisible; }
            private set { SetProperty(ref _firmaVisible, value); }
        }
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            private set { SetProperty(ref _firma, value); }
        }

        /// <summary>
        /// Its guard defers to the current signature view model, so it stays disabled until
        /// InicializarOperacionFirma has created one.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        },
        () => CanExecuteFirmarCommand());

        /// <summary>
        /// A null result from Firma.Firmar ends this attempt without finalizing, and the panel
        /// stays visible.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Converts the signed result into the finalize request and sends it; the view closes only
        /// after that succeeds. On failure IsFirma is cleared, while FirmaVisible and the pending
        /// list keep their current values.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {

            try
            {
                IsBusy = true;

                FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();

                await perfiladoManager.FinalizarModificarOperatividad(request);

                IsFirma = false;

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                IsFirma = false;
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }

            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        /// <summary>
        /// Checked by both toggle handlers to decide whether to discard the signature step before
        /// applying an edit.
        /// </summary>
        public bool IsFirma
        {
            get { return isFirma; }
            set { SetProperty(ref isFirma, value); }
        }

        /// <summary>
        /// Hides the signature panel and ends the signature state, keeping the pending changes. The confirm command's enabled
        /// state is refreshed by the toggle that called this method, not here.
        /// </summary>
        public async Task DestroyFirmaCommand()
        {
            try
            {
                IsBusy = true;

                // Keeps the busy indicator shown for one second before the panel is hidden.
                await Task.Delay(1000);

                FirmaVisible = false;
                IsFirma = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
        /// <summary>
        /// Builds the analytics data layer for this screen from a subsection path and a process
        /// origin; the four empty strings fill the remaining subsection levels.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var dataLayer = new Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "gestión de la operabilidad", "","","","")
                .WithProcessOrigin("perfil usuario")
                .Build();
            return dataLayer;
        }

    }
}
