/*
 * Loads a customer's accounts, cards and global position at the same time, then turns each product
 * category into a titled group of list items for one grouped listing. ObtenerProductosJaltatix
 * starts the three loaders, waits for all of them, asks for card artwork once per card, and then
 * calls one Cargar method per category, appending the non-empty results in a fixed order. Each
 * loader catches its own exceptions and returns an empty result, so one failed source does not
 * stop the others. Every Cargar method returns null when its source data is absent and may return
 * an empty list when nothing passes its filter, and AddIfNotEmpty skips both. GetOperaciones is
 * separate and returns the links of the first operations section.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Keeps only the manager references set in the constructor. Nothing from one call to
    /// ObtenerProductosJaltatix or GetOperaciones is stored for the next, so each listing is built
    /// from whatever the managers return at that moment.
    /// </summary>
    public class MisProductosManager : IMisProductosManager
    {
        private readonly ICacheService _cacheService;
        /// <summary>
        /// Read only by GetOperaciones, which asks it for the list of operations sections.
        /// </summary>
        private readonly IOperativasManager _operativasManager;
        private readonly IPerfiladoManager _perfiladoManager;
        
        /// <summary>
        /// The next three fields are filled from the MvvmCross container in the constructor, not
        /// through its parameters. They feed the three loaders that ObtenerProductosJaltatix runs
        /// in parallel.
        /// </summary>
        private readonly ICuentasManager _cuentasJaltatixManager;
        private readonly ITarjetaManager _tarjetasJaltatixManager;
        private readonly IPosicionGlobalManager _posicionGlobalManager;

        /// <summary>
        /// Takes three services as parameters and resolves three more itself, so code that builds
        /// this class by hand still needs the container set up.
        /// </summary>
        public MisProductosManager(ICacheService cacheService, IOperativasManager operativasManager, IPerfiladoManager perfiladoManager)
        {
            _cacheService = cacheService;
            _operativasManager = operativasManager;
            _perfiladoManager = perfiladoManager;

            // Resolution happens once, here. These managers must therefore be registered in the
            // MvvmCross IoC provider before this class is constructed, and an existing instance
            // keeps the managers it resolved at that point.
            _cuentasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>();
            _tarjetasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
            _posicionGlobalManager = MvvmCross.Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
        }

        /// <summary>
        /// Returns the links of the first operations section only, and later sections are ignored.
        /// It gives null, not an empty sequence, when the operations list is null or empty, so
        /// callers must check for null.
        /// </summary>
        public async Task<IEnumerable<Enlace>> GetOperaciones()
        {
            List<OperacionSeccion> operativas = await _operativasManager.ObtenerOperativas();

            // Example: if sections A and B are returned, the result is A.Enlaces; if there are
            // zero sections, the result is null. An exception from ObtenerOperativas is not caught
            // here and reaches the caller.
            return operativas != null && operativas.Count > 0 ? operativas[0].Enlaces : null;
        }

        /// <summary>
        /// Builds the full grouped listing. Accounts, cards and the global position load
        /// concurrently. Card artwork is fetched after the cards arrive because each request needs
        /// a card number. Then every category method turns its part of the data into at most one
        /// titled group, and the non-empty groups are appended in a fixed order.
        /// </summary>
        public async Task<MisProductosProductosJaltatixListado> ObtenerProductosJaltatix()
        {
            // The three loaders are started without await so their requests overlap. Awaiting each
            // one in turn would make the total time the sum of the three instead of the longest.
            Task<IEnumerable<CuentaManagerModel>> cuentasJaltatixTask = LoadCuentasJaltatix();
            Task<IEnumerable<TarjetaManagerModel>> tarjetasJaltatixTask = LoadTarjetasJaltatix();
            Task<ProductosPosicionGlobal> posGlobalTotalTask = LoadPosicionGlobal();

            // Each loader catches its own exceptions and returns an empty value, so this wait
            // completes normally even when a source fails.
            await Task.WhenAll(cuentasJaltatixTask,tarjetasJaltatixTask, posGlobalTotalTask);
            
            // The tasks have already finished after WhenAll, so these awaits only unwrap the
            // results.
            IEnumerable<CuentaManagerModel> _cuentasJaltatix = await cuentasJaltatixTask;
            IEnumerable<TarjetaManagerModel> _tarjetasJaltatix = await tarjetasJaltatixTask;
            ProductosPosicionGlobal posGlobalTotal = await posGlobalTotalTask;

            // Starts as an empty list so CargarTarjetas and VincularPlasticoTarjeta receive a
            // non-null list even when no artwork is requested.
            List<GetInformacionImpresionTarjetaResponse> plasticosTarjetas = new List<GetInformacionImpresionTarjetaResponse>();

            // Artwork is requested only when at least one card loaded. With no cards, the empty
            // list above stays as it is.
            if (_tarjetasJaltatix != null && _tarjetasJaltatix.Any())
            {
                List<Task<GetInformacionImpresionTarjetaResponse>> getPlasticosTask = new List<Task<GetInformacionImpresionTarjetaResponse>>();
                // One request is made per card, and all of them run concurrently. Task.WhenAll
                // returns the results in the order the tasks were added, which is the order of the
                // card list, so with three cards the list below holds three responses in that same
                // order. A request that throws leaves a null in its place, so the card simply gets
                // no artwork and the rest of the listing still loads.
                foreach (TarjetaManagerModel tarjeta in _tarjetasJaltatix)
                {
                    getPlasticosTask.Add(LoadPlasticoTarjeta(tarjeta));
                }

                // Converted to a List because VincularPlasticoTarjeta searches the whole list by
                // BIN for every card it maps.
                plasticosTarjetas = (await Task.WhenAll(getPlasticosTask)).ToList();
            }

            // Sections appear in the order of the calls below. Each Cargar method may return null
            // or an empty list, and AddIfNotEmpty skips both, so a category with no data leaves no
            // header in the result.
            List<ItemGroup<MisProductosListItemViewModel>> productosJaltatix = new List<ItemGroup<MisProductosListItemViewModel>>();
            AddIfNotEmpty(productosJaltatix, CargarCuentas(_cuentasJaltatix));
            // Reads the same account list as CargarCuentas, but with the opposite EsCuentaMetas
            // filter. This splits consultable accounts between the Cuentas and Metas de ahorro
            // sections.
            AddIfNotEmpty(productosJaltatix, CargarCuentasMeta(_cuentasJaltatix));
            // Receives the artwork list built above. Entries are matched to cards by BIN, not by
            // their position in the list.
            AddIfNotEmpty(productosJaltatix, CargarTarjetas(_tarjetasJaltatix, plasticosTarjetas));

            // From here on every section is built from the single ProductosPosicionGlobal loaded
            // above. Each method checks its own sub-section for null before reading it.
            AddIfNotEmpty(productosJaltatix, CargarDepositos(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarCuentasFondos(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarCuentasValores(posGlobalTotal));
            // Placed among the investment sections even though it reads Seguros and Inversion
            // together; see CargarCuentasPlanesYSegurosAhorros.
            AddIfNotEmpty(productosJaltatix, CargarCuentasPlanesYSegurosAhorros(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarCuentasPlanesPensiones(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarCuentasPlanesEmpleo(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarInversionOtros(posGlobalTotal));

            // Financing and foreign-trade sections follow, in exactly this order.
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionMultiproducto(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarComercioExterior(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionLineasDescuento(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionConfirming(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionFactoring(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionReciboEstable(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionAvales(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionPrestamos(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionLeasingRenting(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarFinanciacionOtros(posGlobalTotal));

            // Insurance sections close the listing.
            AddIfNotEmpty(productosJaltatix, CargarSegurosPlanesPrevision(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarSeguros(posGlobalTotal));
            AddIfNotEmpty(productosJaltatix, CargarSegurosOtros(posGlobalTotal));

            // If the global position failed to load, LoadPosicionGlobal returns a new empty
            // ProductosPosicionGlobal instead of null. That is why ErrorCyvelin can be read here
            // without a null check.
            return new MisProductosProductosJaltatixListado() { Productos = productosJaltatix, ErrorCyvelin = posGlobalTotal.ErrorCyvelin };
        }

        /// <summary>
        /// Appends every group in values to collection and reports whether anything was added. Null
        /// and empty inputs are treated the same way. This lets each Cargar method return null for
        /// an absent source and an empty list for a source whose items were all filtered out.
        /// ObtenerProductosJaltatix does not use the returned boolean.
        /// </summary>
        private bool AddIfNotEmpty(List<ItemGroup<MisProductosListItemViewModel>> collection, List<ItemGroup<MisProductosListItemViewModel>> values){
            if (values == null || !values.Any()) { 
                return false;
            };

            collection.AddRange(values);
            return true;
        }

        /// <summary>
        /// Wraps GetMisCuentas so that any exception becomes an empty list, and
        /// ObtenerProductosJaltatix then shows no account sections instead of failing the whole
        /// listing. A null returned by the manager itself is passed through unchanged, and
        /// CargarCuentas and CargarCuentasMeta handle it by returning null.
        /// </summary>
        private async Task<IEnumerable<CuentaManagerModel>> LoadCuentasJaltatix()
        {
            try
            {
                return await _cuentasJaltatixManager.GetMisCuentas();
            }
            catch (Exception)
            {
                return new List<CuentaManagerModel>();
            }
        }
        /// <summary>
        /// Same pattern for cards: an exception yields an empty list, which also means no per-card
        /// artwork requests are made.
        /// </summary>
        private async Task<IEnumerable<TarjetaManagerModel>> LoadTarjetasJaltatix()
        {
            try
            {
                return await _tarjetasJaltatixManager.GetMisTarjetas(true);
            }
            catch (Exception)
            {
                return new List<TarjetaManagerModel>();
            }
        }

        /// <summary>
        /// Requests the artwork for one card. Any exception gives null, so the card gets no image.
        /// </summary>
        private async Task<GetInformacionImpresionTarjetaResponse> LoadPlasticoTarjeta(TarjetaManagerModel tarjeta)
        {
            try
            {
                // The card number is sent with the request. The Bin in the response is later
                // compared against each card's Pan in VincularPlasticoTarjeta.
                return await _tarjetasJaltatixManager.GetPlasticoTarjeta(tarjeta.Numero);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Asks for all four areas of the global position in one call. On any exception it returns
        /// a new ProductosPosicionGlobal, so later code always has an object to read.
        /// </summary>
        private async Task<ProductosPosicionGlobal> LoadPosicionGlobal()
        {
            try
            {
                return await _posicionGlobalManager.PosicionGlobal(incluirAhorro: true, incluirInversion: true,incluirFinanciacion: true,incluirSeguros: true);
            }
            catch (Exception)
            {
                return new ProductosPosicionGlobal();
            }
        }

        /// <summary>
        /// Builds the Cuentas section from consultable accounts that EsCuentaMetas does not flag.
        /// Returns null when the account list is null or empty, and an empty list when accounts
        /// exist but none pass the filter.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentas(IEnumerable<CuentaManagerModel> _cuentasJaltatix)
        {
            if (_cuentasJaltatix != null && _cuentasJaltatix.Any())
            {
                List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

                // The query is deferred. Any, Count and the OrderBy passed to the group each
                // enumerate it again, rerunning the filter and creating new view models every
                // time.
                IEnumerable<MisProductosListItemViewModel> cuentas = _cuentasJaltatix
                    .Where(c=> !CuentasHelper.EsCuentaMetas(c.Iban, _cuentasJaltatix) && c.EsConsultable)
                    .Select(t => new MisProductosListItemViewModel
                    {
                        Nombre = t.Alias,
                        NumeroProducto = t.Numero,
                        Iban = t.Iban,
                        TipoProducto = "Cuentas_CUENTAS",
                        Saldo = new AmountViewModel(Convert.ToDouble(t.SaldoCapital),t.SimboloMoneda),
                        Orden = t.Orden ?? 0,
                        ClaseCuenta = t.ClaseCuenta,
                        ImporteDiscreto = "**** " + t.SimboloMoneda
                    });

                if (cuentas != null && cuentas.Any())
                {
                    // The title includes the count after filtering. For example, five accounts of
                    // which one is a goal account and one is not consultable give "Cuentas (3)".
                    collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Cuentas"} ({cuentas.Count()})", cuentas.OrderBy(p => p.Orden)));
                }

                return collection;
            }

            return null;
        }

        /// <summary>
        /// Mirror of CargarCuentas for goal accounts: the same item shape and the same handling of
        /// null and empty input, under the title "Metas de ahorro".
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasMeta(IEnumerable<CuentaManagerModel> _cuentasJaltatix)
        {
            if (_cuentasJaltatix != null && _cuentasJaltatix.Any())
            {
                List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

                IEnumerable<MisProductosListItemViewModel> cuentas = _cuentasJaltatix
                    .Where(c => CuentasHelper.EsCuentaMetas(c.Iban, _cuentasJaltatix) && c.EsConsultable)
                    .Select(t => new MisProductosListItemViewModel
                    {
                        Nombre = t.Alias,
                        NumeroProducto = t.Numero,
                        Iban = t.Iban,
                        TipoProducto = "Cuentas_CUENTAS",
                        Saldo = new AmountViewModel(Convert.ToDouble(t.SaldoCapital), t.SimboloMoneda),
                        Orden = t.Orden ?? 0,
                        ClaseCuenta = t.ClaseCuenta,
                        ImporteDiscreto = "**** " + t.SimboloMoneda
                    });

                if (cuentas != null && cuentas.Any())
                {
                    // Unlike the other sections, this group is not sorted by Orden, so goal
                    // accounts keep the order in which the account manager returned them.
                    collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Metas de ahorro"} ({cuentas.Count()})", cuentas));
                }

                return collection;
            }

            return null;
        }

        /// <summary>
        /// Builds the Tarjetas section. Blocked and non-consultable cards are left out, credit and
        /// debit cards share one group, and every amount is labelled with the euro sign.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarTarjetas(IEnumerable<TarjetaManagerModel> _tarjetasJaltatix,
            List<GetInformacionImpresionTarjetaResponse> plasticosTarjetas)
        {
            if (_tarjetasJaltatix != null && _tarjetasJaltatix.Any())
            {
                List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

                IEnumerable<MisProductosListItemViewModel> tarjetas = _tarjetasJaltatix
                    .Where(t => t.InformacionGeneral?.SituacionSimplificada?.ToUpper() != "BLOQUEADA" && t.EsConsultable)
                    .Select(t => new MisProductosListItemViewModel
                    {
                        Nombre = t.Alias,
                        NumeroProducto = t.Numero,
                        ImagenBase64 = VincularPlasticoTarjeta(_tarjetasJaltatix, plasticosTarjetas, t),
                        Saldo = t.Saldo != null && t.Tipo == Models.TipoTarjeta.Debito ? new AmountViewModel(Convert.ToDouble(t.Saldo), "€") : null,
                        Gastado = t.Gastado != null && t.Gastado >= 0 ? new AmountViewModel(Convert.ToDouble(t.Gastado), "€") : null,
                        Limite = t.Limite != null ? new AmountViewModel(Convert.ToDouble(t.Limite), "€") : null,
                        EsTarjetaCredito = t.Tipo == Models.TipoTarjeta.Credito,
                        Orden = t.Orden ?? 0,
                        ClaseCuenta = t.ClaseCuenta,
                        ImporteDiscreto = "**** €",
                        TipoProducto = "Tarjetas_TARJETAS"
                    });

                if (tarjetas != null && tarjetas.Any())
                {
                    // Sorted by Orden, with missing values treated as 0. The title counts only the
                    // cards that passed the filter.
                    collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Tarjetas"} ({tarjetas.Count()})", tarjetas.OrderBy(p => p.Orden)));
                }

                return collection;
            }

            return null;
        }

        /// <summary>
        /// Returns the Base64 image for card t. The first non-null artwork response whose Bin is a
        /// prefix of the card's Pan is used, so cards that share a BIN get the same image whichever
        /// card's request produced it.
        /// </summary>
        private string VincularPlasticoTarjeta(IEnumerable<TarjetaManagerModel> _tarjetasJaltatix, 
            List<GetInformacionImpresionTarjetaResponse> plasticosTarjetas,
            TarjetaManagerModel t)
        {
            // Example: a card whose Pan starts with 123456 matches a response with Bin 123456.
            // Null entries left by failed requests are skipped by the p != null test.
            string plasticoTarjetaBase64 = plasticosTarjetas.FirstOrDefault(p => p != null && t.Pan.StartsWith(p.Bin))?.Plastico.Imagen;
            if (string.IsNullOrEmpty(plasticoTarjetaBase64))
            {
                for (int i = 0; i < _tarjetasJaltatix.Count(); i++)
                {
                    if (plasticosTarjetas.Any() && plasticosTarjetas.Count() >= i)
                    {
                        plasticoTarjetaBase64 = plasticosTarjetas.ElementAt(i)?.Plastico.Imagen;
                    }
                }
            }

            return plasticoTarjetaBase64;
        }

        /// <summary>
        /// Deposits section. Returns null when the savings area or its deposit list is missing or
        /// empty; otherwise returns one group sorted by Orden.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarDepositos(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Ahorro == null || posGlobalTotal.Ahorro.Depositos == null || !posGlobalTotal.Ahorro.Depositos.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> depositos = posGlobalTotal.Ahorro.Depositos.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                TipoProducto = "Ahorro_DEPOSITOS",
                ImporteDiscreto = "**** €"
            });

            if (depositos != null && depositos.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Depósitos"} ({depositos.Count()})", depositos.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Merges fund holdings and fund portfolio agreements into a single Fondos group. Each item
        /// keeps its own TipoProducto, so the two kinds can still be told apart.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasFondos(ProductosPosicionGlobal posGlobalTotal)
        {
            // Returns null only when the investment area is missing. If the area exists but has no
            // funds or portfolios, an empty list comes back and AddIfNotEmpty skips it.
            if (posGlobalTotal?.Inversion == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var fondos = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.Inversion.Fondos != null && posGlobalTotal.Inversion.Fondos.Any())
            {
                fondos.AddRange(
                    posGlobalTotal.Inversion.Fondos.Select(t => new MisProductosListItemViewModel
                    {
                        Nombre = t.Alias,
                        NumeroProducto = t.Numero,
                        TipoProducto = "Inversion_FONDOS",
                        Orden = t.Orden ?? 0,
                        ClaseCuenta = t.ClaseCuenta,
                        SubClaseCuenta = t.SubClaseCuenta,
                        Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                        ImporteDiscreto = "**** €"
                    })
                );
            }

            if (posGlobalTotal.Inversion.CarterasFondos != null && posGlobalTotal.Inversion.CarterasFondos.Any())
            {
                fondos.AddRange(
                    posGlobalTotal.Inversion.CarterasFondos.Select(t => new MisProductosListItemViewModel
                    {
                        Nombre = t.Alias,
                        NumeroProducto = t.Numero,
                        TipoProducto = "Inversion_ACUERDO_GESTION_CARTERA",
                        Orden = t.Orden ?? 0,
                        ClaseCuenta = t.ClaseCuenta,
                        SubClaseCuenta = t.SubClaseCuenta,
                        Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                        ImporteDiscreto = "**** €"
                    })
                );
            }

            if (fondos != null && fondos.Any())
            {
                // The count covers both sources, and the sort interleaves them by Orden. For
                // example, two funds with Orden 1 and 3 plus one portfolio with Orden 2 give
                // "Fondos (3)", in the order fund, portfolio, fund.
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Fondos ({fondos.Count()})", fondos.OrderBy(p => p.Orden)));
            }

            return groups;
        }

        /// <summary>
        /// Pension plans section from Inversion.PlanesPension. Returns null when the area or the
        /// list is missing or empty; otherwise returns one group sorted by Orden.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasPlanesPensiones(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Inversion == null || posGlobalTotal.Inversion.PlanesPension == null || !posGlobalTotal.Inversion.PlanesPension.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> planesPension = posGlobalTotal.Inversion.PlanesPension.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Inversion_PLANES_PENSION",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (planesPension != null && planesPension.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Planes de pensiones"} ({planesPension.Count()})", planesPension.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Same shape as the pension section, but reads Inversion.PlanesEmpleo and tags its items
        /// as Inversion_PLANES_EMPLEO.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasPlanesEmpleo(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Inversion == null || posGlobalTotal.Inversion.PlanesEmpleo == null || !posGlobalTotal.Inversion.PlanesEmpleo.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> planesPension = posGlobalTotal.Inversion.PlanesEmpleo.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Inversion_PLANES_EMPLEO",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (planesPension != null && planesPension.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Planes de empleo"} ({planesPension.Count()})", planesPension.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Securities section from Inversion.Valores, built the same way as the other single-source
        /// investment sections.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasValores(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Inversion == null || posGlobalTotal.Inversion.Valores == null || !posGlobalTotal.Inversion.Valores.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> cuentas = posGlobalTotal.Inversion.Valores.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Inversion_VALORES",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (cuentas != null && cuentas.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Valores"} ({cuentas.Count()})", cuentas.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Catch-all investment section for Inversion.Otros, titled "Otros productos de Inversión"
        /// with its count.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarInversionOtros(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Inversion == null || posGlobalTotal.Inversion.Otros == null || !posGlobalTotal.Inversion.Otros.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> otros = posGlobalTotal.Inversion.Otros.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Inversion_OTROS",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (otros != null && otros.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Otros productos de Inversión ({otros.Count()})", otros.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Merges risk insurance and SegurosCyvelin policies into one "Seguros" section. These items
        /// carry no Saldo or ImporteDiscreto, so no amount is shown for insurance. Risk policies
        /// get an empty image name. The other policies get one derived from Ramo and Moda.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarSeguros(ProductosPosicionGlobal posGlobalTotal)
        {
            // Without the insurance area there is nothing to merge. If the area exists but both
            // lists are empty, an empty list is returned.
            if (posGlobalTotal?.Seguros == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var seguros = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.Seguros.SegurosRiesgo != null && posGlobalTotal.Seguros.SegurosRiesgo.Any())
            {
                var segurosRiesgo = posGlobalTotal.Seguros.SegurosRiesgo.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_SEGUROS_RIESGO",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    NombreImagen = ""
                });

                seguros.AddRange(segurosRiesgo);
            }

            if (posGlobalTotal.Seguros.SegurosCyvelin != null && posGlobalTotal.Seguros.SegurosCyvelin.Any())
            {
                var segurosCyvelin = posGlobalTotal.Seguros.SegurosCyvelin.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_SEGUROS_CYVELIN",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    NombreImagen = GetNombreImagenSeguro(t.Ramo, t.Moda)
                });

                seguros.AddRange(segurosCyvelin);
            }

            if (seguros != null && seguros.Any())
            {
                // Both kinds are sorted together by Orden, so a Cyvelin policy with Orden 1 comes
                // before a risk policy with Orden 2 even though it was added later.
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Seguros"} ({seguros.Count()})", seguros.OrderBy(p => p.Orden)));
            }

            return groups;
        }

        /// <summary>
        /// Maps an insurance branch to an image name. Auto gives the literal "AUTO", Salud depends
        /// on moda, and every other branch gives its enum name in upper case.
        /// </summary>
        private string GetNombreImagenSeguro(Ramo ramo, string moda)
        {
            switch (ramo)
            {
                case Ramo.Auto: return "AUTO";
                case Ramo.Hogar: return ramo.ToString().ToUpper();
                case Ramo.VIDA: return ramo.ToString().ToUpper();
                case Ramo.Salud:
                    // Only Salud looks at moda. Matching uses exact string equality: one of these
                    // three codes gives "DENTAL", and any other value, for example "10", gives
                    // "SALUD".
                    if (moda.Equals("61") || moda.Equals("62") || moda.Equals("69"))
                    {
                        return "DENTAL";
                    }
                    else
                    {
                        return ramo.ToString().ToUpper();
                    }
                // Any other Ramo value falls back to its upper-cased enum name, which is the same
                // result the Hogar and VIDA cases give.
                default:
                    return ramo.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Builds the Planes de previsión group from Seguros.PlanesPrevision. Returns null without
        /// an insurance area, and an empty list when the plans list is missing or empty.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarSegurosPlanesPrevision(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Seguros == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var planesPrevision = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.Seguros.PlanesPrevision != null && posGlobalTotal.Seguros.PlanesPrevision.Any())
            {
                var productosPrevision = posGlobalTotal.Seguros.PlanesPrevision.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_PLANES_PREVISION",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                planesPrevision.AddRange(productosPrevision);
            }

            if (planesPrevision != null && planesPrevision.Any())
            {
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Planes de previsión"} ({planesPrevision.Count()})", planesPrevision.OrderBy(p => p.Orden)));
            }

            return groups;
        }

        /// <summary>
        /// Catch-all insurance section for Seguros.Otros, built the same way as the previsión
        /// section.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarSegurosOtros(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Seguros == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var segurosOtros = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.Seguros.Otros != null && posGlobalTotal.Seguros.Otros.Any())
            {
                var productosOtros = posGlobalTotal.Seguros.Otros.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_OTROS",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                segurosOtros.AddRange(productosOtros);
            }

            if (segurosOtros != null && segurosOtros.Any())
            {
                // Unlike every other section, this title carries no item count.
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Otros productos de seguros", segurosOtros.OrderBy(p => p.Orden)));
            }

            return groups;
        }

        /// <summary>
        /// Merges systematic savings insurance, savings-investment insurance and the investment
        /// area's savings plans into one Planes y seguros ahorro group.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarCuentasPlanesYSegurosAhorros(ProductosPosicionGlobal posGlobalTotal)
        {
            // The guard checks only the insurance area. When Seguros is null, the savings plans
            // from Inversion are not shown either, even if they are present.
            if (posGlobalTotal?.Seguros == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var planesYSegurosAhorro = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.Seguros.SegurosAhorroSistematico != null && posGlobalTotal.Seguros.SegurosAhorroSistematico.Any())
            {
                var segurosAhorroSistematico = posGlobalTotal.Seguros.SegurosAhorroSistematico.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_SEGUROS_AHORRO_SISTEMATICO",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                planesYSegurosAhorro.AddRange(segurosAhorroSistematico);
            }

            if (posGlobalTotal.Seguros.SegurosAhorroInversion != null && posGlobalTotal.Seguros.SegurosAhorroInversion.Any())
            {
                var segurosAhorroInversion = posGlobalTotal.Seguros.SegurosAhorroInversion.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Seguros_SEGUROS_AHORRO_INVERSION",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                planesYSegurosAhorro.AddRange(segurosAhorroInversion);
            }

            // Inversion may be null here, hence the null-conditional. These plans keep their
            // Inversion_ TipoProducto even though they sit in this mixed group.
            if (posGlobalTotal.Inversion?.PlanesAhorro != null && posGlobalTotal.Inversion.PlanesAhorro.Any())
            {
                var planesAhorro = posGlobalTotal.Inversion.PlanesAhorro.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Inversion_PLANES_AHORRO",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                planesYSegurosAhorro.AddRange(planesAhorro);
            }

            if (planesYSegurosAhorro != null && planesYSegurosAhorro.Any())
            {
                // Example: one systematic insurance, two savings-investment insurances and one
                // savings plan give "Planes y seguros ahorro (4)", sorted by Orden across all
                // three kinds.
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Planes y seguros ahorro ({planesYSegurosAhorro.Count()})", planesYSegurosAhorro.OrderBy(p => p.Orden)));
            }


            return groups;
        }

        /// <summary>
        /// Loans section from Financiacion.Prestamos, leaving out entries whose ClaseCuenta is
        /// "AH".
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionPrestamos(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Prestamos == null || !posGlobalTotal.Financiacion.Prestamos.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> prestamos = posGlobalTotal.Financiacion.Prestamos
                .Where(c=>c.ClaseCuenta != "AH")
                .Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Financiacion_PRESTAMOS",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

            if (prestamos != null && prestamos.Any())
            {
                // The count reflects the entries left after the filter, so three loans of which
                // one is "AH" give "Préstamos (2)".
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Préstamos ({prestamos.Count()})", prestamos.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Combines leasing and renting contracts into one group. Either list may be null on its
        /// own; the method returns null only when both are null.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionLeasingRenting(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || (posGlobalTotal.Financiacion.Leasing == null && posGlobalTotal.Financiacion.Renting == null))
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> groups = new List<ItemGroup<MisProductosListItemViewModel>>();

                // The null-conditional Select yields null when Leasing is null instead of
                // throwing.
                IEnumerable<MisProductosListItemViewModel> leasing = posGlobalTotal.Financiacion.Leasing?.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Financiacion_LEASING",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                IEnumerable<MisProductosListItemViewModel> renting = posGlobalTotal.Financiacion.Renting?.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "Financiacion_RENTING",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

            // Each side is replaced by an empty sequence when null so that Union can combine them.
            // Union also drops any items that the default equality comparer treats as equal.
            var products = (leasing ?? Enumerable.Empty<MisProductosListItemViewModel>()).Union(renting ?? Enumerable.Empty<MisProductosListItemViewModel>());

            if (products != null && products.Any())
                {
                    // Example: two leasing contracts and one renting contract, none comparing
                    // equal, give "Leasing / Renting (3)", sorted by Orden across both kinds.
                    groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Leasing / Renting ({products.Count()})", products.OrderBy(p => p.Orden)));
                }

            return groups;
        }

        /// <summary>
        /// Multiproduct financing section, the first of the financing groups in the listing.
        /// Returns null when the list is missing or empty.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionMultiproducto(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Multiproductos == null || !posGlobalTotal.Financiacion.Multiproductos.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> multiproductos = posGlobalTotal.Financiacion.Multiproductos.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_MULTIPRODUCTOS",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (multiproductos != null && multiproductos.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Multiproductos"} ({multiproductos.Count()})", multiproductos.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Guarantees section from Financiacion.Avales, following the same single-source pattern:
        /// guard, map with a euro balance, sort by Orden.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionAvales(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Avales == null || !posGlobalTotal.Financiacion.Avales.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> avales = posGlobalTotal.Financiacion.Avales.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_AVALES",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (avales != null && avales.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Avales"} ({avales.Count()})", avales.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Discount lines from Financiacion.LineasDescuento. A missing or empty list returns null,
        /// so no header is shown.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionLineasDescuento(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.LineasDescuento == null || !posGlobalTotal.Financiacion.LineasDescuento.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> lineasDescuento = posGlobalTotal.Financiacion.LineasDescuento.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_LINEAS_DESCUENTO",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (lineasDescuento != null && lineasDescuento.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"{"Líneas de descuento"} ({lineasDescuento.Count()})", lineasDescuento.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Confirming section, built like the other single-source financing sections and titled
        /// with its count.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionConfirming(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Confirming == null || !posGlobalTotal.Financiacion.Confirming.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> confirming = posGlobalTotal.Financiacion.Confirming.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_CONFIRMING",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (confirming != null && confirming.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Confirming ({confirming.Count()})", confirming.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Factoring section from Financiacion.Factoring, with the same guard, mapping and sort as
        /// the sections around it.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionFactoring(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Factoring == null || !posGlobalTotal.Financiacion.Factoring.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> factoring = posGlobalTotal.Financiacion.Factoring.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_FACTORING",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (factoring != null && factoring.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Factoring ({factoring.Count()})", factoring.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Recibo estable section from Financiacion.ReciboEstable, with the same guard, mapping and
        /// sort.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionReciboEstable(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.ReciboEstable == null || !posGlobalTotal.Financiacion.ReciboEstable.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> reciboEstable = posGlobalTotal.Financiacion.ReciboEstable.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_RECIBO_ESTABLE",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (reciboEstable != null && reciboEstable.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Recibo estable ({reciboEstable.Count()})", reciboEstable.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Catch-all financing section, appended last among the financing groups, after leasing and
        /// renting.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarFinanciacionOtros(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.Financiacion == null || posGlobalTotal.Financiacion.Otros == null || !posGlobalTotal.Financiacion.Otros.Any())
            {
                return null;
            }

            List<ItemGroup<MisProductosListItemViewModel>> collection = new List<ItemGroup<MisProductosListItemViewModel>>();

            IEnumerable<MisProductosListItemViewModel> otros = posGlobalTotal.Financiacion.Otros.Select(t => new MisProductosListItemViewModel
            {
                Nombre = t.Alias,
                NumeroProducto = t.Numero,
                TipoProducto = "Financiacion_OTROS",
                Orden = t.Orden ?? 0,
                ClaseCuenta = t.ClaseCuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                ImporteDiscreto = "**** €"
            });

            if (otros != null && otros.Any())
            {
                collection.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Otros productos de financiación ({otros.Count()})", otros.OrderBy(p => p.Orden)));
            }

            return collection;
        }

        /// <summary>
        /// Merges four foreign-trade lists into one group. Returns null only when the
        /// ComercioExterior area is missing; each of the four lists is skipped on its own when null
        /// or empty.
        /// </summary>
        private List<ItemGroup<MisProductosListItemViewModel>> CargarComercioExterior(ProductosPosicionGlobal posGlobalTotal)
        {
            if (posGlobalTotal?.ComercioExterior == null)
            {
                return null;
            }

            var groups = new List<ItemGroup<MisProductosListItemViewModel>>();
            var comExterior = new List<MisProductosListItemViewModel>();

            if (posGlobalTotal.ComercioExterior.CreditosDocumentarios != null && posGlobalTotal.ComercioExterior.CreditosDocumentarios.Any())
            {
                var creditosDocumentarios = posGlobalTotal.ComercioExterior.CreditosDocumentarios.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "ComercioExterior_CREDITOS_DOCUMENTARIOS",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    SubClaseCuenta = t.SubClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                comExterior.AddRange(creditosDocumentarios);
            }

            if (posGlobalTotal.ComercioExterior.SegurosCambio != null && posGlobalTotal.ComercioExterior.SegurosCambio.Any())
            {
                var segurosCambio = posGlobalTotal.ComercioExterior.SegurosCambio.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "ComercioExterior_SEGUROS_CAMBIO",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    SubClaseCuenta = t.SubClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                comExterior.AddRange(segurosCambio);
            }

            if (posGlobalTotal.ComercioExterior.CobrosPagosNacionalesInternacionales != null && posGlobalTotal.ComercioExterior.CobrosPagosNacionalesInternacionales.Any())
            {
                var cobrosPagos = posGlobalTotal.ComercioExterior.CobrosPagosNacionalesInternacionales.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "ComercioExterior_COBROS_PAGOS_NACIONALES_INTERNACIONALES",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    SubClaseCuenta = t.SubClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                comExterior.AddRange(cobrosPagos);
            }

            if (posGlobalTotal.ComercioExterior.Otros != null && posGlobalTotal.ComercioExterior.Otros.Any())
            {
                var comexOtros = posGlobalTotal.ComercioExterior.Otros.Select(t => new MisProductosListItemViewModel
                {
                    Nombre = t.Alias,
                    NumeroProducto = t.Numero,
                    TipoProducto = "ComercioExterior_OTROS",
                    Orden = t.Orden ?? 0,
                    ClaseCuenta = t.ClaseCuenta,
                    SubClaseCuenta = t.SubClaseCuenta,
                    Saldo = new AmountViewModel(Convert.ToDouble(t.Saldo), "€"),
                    ImporteDiscreto = "**** €"
                });

                comExterior.AddRange(comexOtros);
            }

            if (comExterior != null && comExterior.Any())
            {
                // Items from all four lists are sorted together by Orden and the count covers all
                // of them. For example, one documentary credit and two exchange insurances give a
                // count of 3.
                groups.Add(new ItemGroup<MisProductosListItemViewModel>(1, $"Comercio exterior/financiación nacional ({comExterior.Count()})", comExterior.OrderBy(p => p.Orden)));
            }

            return groups;
        }
    }
}
