/*
 * Assembles the user's global product position (savings, financing, investment, insurance) from
 * four per-category cache files, refreshing only the categories that are requested and whose cache
 * has expired. The caller names product types or passes four flags. CrearRequest turns these into
 * a service request. Any fetched response is written to every refreshed category's file, then all
 * four files are read back. The merged result is passed through the profiling manager, which drops
 * products that are not consultable unless profiling is ignored. Along the way it sets the user's
 * fund, pension, employment-plan and securities flags on App.Usuario and, when present,
 * App.RememberUser.
 */
using System.Runtime.InteropServices.Marshalling;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal;
using MvvmCross;
using ContratoMisProductos = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using ContratoPosicionGlobal = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal;

namespace TorteZa.Core.JaltatixManagers.PosicionGlobal;

/// <summary>
/// Resolves every dependency from the MvvmCross IoC container inside each call, so the only
/// per-instance state is the cache duration field.
/// </summary>
public class PosicionGlobalManager : IPosicionGlobalManager
{
    /// <summary>
    /// Cache lifetime shared by the validity check, the save of each category file and the read of
    /// the simplified product list, so all three use one expiry window.
    /// </summary>
    double CACHE_PRODUCTOS = Constants.CACHE_SHORTER;
    /// <summary>
    /// Maps type names to category flags. A category is requested when at least one of its names is
    /// present. For example, ("Inversion_FONDOS", "Seguros_OTROS") gives false, false, true, true.
    /// Unknown names are ignored, and an empty array leaves all four false, so PosicionGlobal then
    /// only reads the caches.
    /// </summary>
    public async Task<ProductosPosicionGlobal> ObtenerProductosPorTipo(params string[] tiposProducto)
    {
        // Verificamos si se require Ahorro
        var reqAhorro = RequiereAhorro(tiposProducto);
        // Verificamos si se require Financiacion
        var reqFinanciacion = RequiereFinanciacion(tiposProducto);
        // Verificamos si se require Inversion
        var reqInversion = RequiereInversion(tiposProducto);
        // Verificamos si se require Seguros
        var reqSeguros = RequiereSeguros(tiposProducto);
        
        // The profiling flag is left at its default, so products that are not consultable are
        // filtered out on this path.
        return await PosicionGlobal(reqAhorro, reqFinanciacion, reqInversion, reqSeguros);
    }

    /// <summary>
    /// Steps must run in this order: decide what to fetch, fetch, save, then read back. The reads
    /// see the fresh data only because the saves have already finished. The result holds every
    /// category, even ones not asked for, because all four cache files are always read and merged.
    /// </summary>
    public async Task<ProductosPosicionGlobal> PosicionGlobal(bool incluirAhorro, bool incluirFinanciacion, bool incluirInversion, bool incluirSeguros, bool ignorarPerfilado = false)
    {
        // Crear request que indica que endpoints del jaltatix llamar y que no
        var request = await CrearRequest(incluirAhorro,incluirFinanciacion , incluirInversion , incluirSeguros);
        
        // Stays null when nothing is fetched. This null flows on as a null ErrorCyvelin into the
        // merge.
        GetPosicionGlobalResponse productosNoCacheados = null;

        // Skips the service call entirely when every requested category still has a valid cache or
        // when nothing was requested.
        if (request.Ahorro || request.Financiacion || request.Inversion || request.Seguros)
        {
            // Obtener productos que no vienen cacheados
            productosNoCacheados = await ObtenerProductosNoCacheados(request);
        }

        // Guardar en la cache los productos que toquen
        if (request.Ahorro)
        {
            // The whole fetched response, not just its savings part, is stored in this file. The
            // merge later reads only the matching section from each file. When this branch runs,
            // productosNoCacheados is not null, because the same request flag triggered the fetch
            // above.
            await GuardarCache("mis_productos_posicionglobal_ahorro.txt", productosNoCacheados);
        }
        if (request.Financiacion)
        {
            await GuardarCache("mis_productos_posicionglobal_financiacion.txt", productosNoCacheados);
        }
        if (request.Inversion)
        {
            await GuardarCache("mis_productos_posicionglobal_inversion.txt", productosNoCacheados);
        }
        if (request.Seguros)
        {
            await GuardarCache("mis_productos_posicionglobal_seguros.txt", productosNoCacheados);
        }

        // Leer cache Ahorro
        var productosAhorro = await LeerCache("mis_productos_posicionglobal_ahorro.txt");
        // Each read falls back to an empty response when the file cannot be read, so the member
        // accesses below do not fail at the top level.
        var productosFinanciacion = await LeerCache("mis_productos_posicionglobal_financiacion.txt");
        var productosInversion = await LeerCache("mis_productos_posicionglobal_inversion.txt");
        var productosSeguros = await LeerCache("mis_productos_posicionglobal_seguros.txt");


        // The flags are recomputed from the investment cache only when investment was asked for.
        // This holds whether that cache was just refreshed or was still valid.
        if (incluirInversion)
        {
            // A flag is true only when the list exists and has at least one item. A missing
            // Inversion section or a null list gives false, never null.
            App.Usuario.TieneCuentaDeFondos = productosInversion.Inversion != null
                                              && productosInversion.Inversion.Fondos != null
                                              && productosInversion.Inversion.Fondos.Any();
            
            
            App.Usuario.TienePensiones = productosInversion.Inversion != null
                                         && productosInversion.Inversion.PlanesPension != null
                                         && productosInversion.Inversion.PlanesPension.Any();
            
            
            App.Usuario.TienePlanesEmpleo = productosInversion.Inversion != null
                                            && productosInversion.Inversion.PlanesEmpleo != null
                                            && productosInversion.Inversion.PlanesEmpleo.Any();
            
            App.Usuario.TieneValoresContratados = productosInversion.Inversion != null
                                                  && productosInversion.Inversion.Valores != null
                                                  && productosInversion.Inversion.Valores.Any();

            // Copies the four flags to the remembered user and persists it through the user
            // manager, so the stored copy matches the current session.
            if(App.RememberUser!= null)
            {
                App.RememberUser.TieneCuentaDeFondos=App.Usuario.TieneCuentaDeFondos;
                App.RememberUser.TienePensiones=App.Usuario.TienePensiones;
                App.RememberUser.TienePlanesEmpleo=App.Usuario.TienePlanesEmpleo;
                App.RememberUser.TieneValoresContratados=App.Usuario.TieneValoresContratados;
                Mvx.IoCProvider.Resolve<IUserManager>().UpdateRememberUser(App.RememberUser);
            }
        }

        // Mergear con el responde del filtrado y aplicar el perfilado
        var response = await MergearResponseYAplicarPerfilado(productosAhorro, productosFinanciacion, productosInversion, productosSeguros, productosNoCacheados?.ErrorCyvelin, ignorarPerfilado);
        
        // The result always has all five sections set, each holding lists that may be empty after
        // profiling.
        return response;
    }
    
    /// <summary>
    /// Reads the simplified product list through the cache service. The service call in the lambda
    /// runs only when the cache service decides to fetch. The result is reduced to pairs of class
    /// and number.
    /// </summary>
    public async Task<IEnumerable<ProductoSimplificado>> GetProductosSimplificados()
    {
        // Lectura de cache
        var productos =  await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("mis_productos_simplificados.txt", CACHE_PRODUCTOS, async () =>
        {
            // Fetcher for the cache service, resolved at call time.
            return await Mvx.IoCProvider.Resolve<IPosicionGlobalService>().GetMisProductosSimplificados();
        }, true);
        
        // Each flag is filled here only when it has no value yet, so values already set by
        // PosicionGlobal take precedence. The test requires product class "CI" (case-insensitive
        // through ToUpper) and a number starting with one of the listed prefixes. If productos is
        // null, the null-conditional gives null and the flag stays unset.
        if (!App.Usuario.TieneCuentaDeFondos.HasValue)
            App.Usuario.TieneCuentaDeFondos =
                productos?.Productos.Any(f => f.ClaseProducto.ToUpper() == "CI" &&
                                              (f.Numero.StartsWith("41") || f.Numero.StartsWith("44")));

        // Pensions and employment plans each use their own predicate on class "CI" and the number
        // prefix shown. Each is set only if still unset.
        if (!App.Usuario.TienePensiones.HasValue)
            App.Usuario.TienePensiones = productos?.Productos.Any(f =>
                f.ClaseProducto.ToUpper() == "CI" && f.Numero.StartsWith("31"));

        if (!App.Usuario.TienePlanesEmpleo.HasValue)
            App.Usuario.TienePlanesEmpleo = productos?.Productos.Any(f =>
                f.ClaseProducto.ToUpper() == "CI" && f.Numero.StartsWith("31"));

        // Securities only check the product class "VA", with no number prefix.
        if (!App.Usuario.TieneValoresContratados.HasValue)
            App.Usuario.TieneValoresContratados = productos?.Productos.Any(f => f.ClaseProducto.ToUpper() == "VA");
        
        // Written back even when no flag changed above, so the remembered user always mirrors
        // App.Usuario after this call.
        if(App.RememberUser!= null)
        {
            App.RememberUser.TieneCuentaDeFondos=App.Usuario.TieneCuentaDeFondos;
            App.RememberUser.TienePensiones=App.Usuario.TienePensiones;
            App.RememberUser.TienePlanesEmpleo=App.Usuario.TienePlanesEmpleo;
            App.RememberUser.TieneValoresContratados=App.Usuario.TieneValoresContratados;
            Mvx.IoCProvider.Resolve<IUserManager>().UpdateRememberUser(App.RememberUser);
        }


        // Convertir a ProductoSimplificado
        return productos?.Productos.Select(p => new ProductoSimplificado
        {
            ClaseProducto = p.ClaseProducto,
            Numero = p.Numero
        }) ?? Enumerable.Empty<ProductoSimplificado>();
    }
    

    #region Privates

    /// <summary>
    /// Asks the cache service whether the named file is still within CACHE_PRODUCTOS. Unlike the
    /// save and read helpers, no user code is passed here.
    /// </summary>
    private async Task<bool> PuedeObtenerProductosCache(string filename)
    {
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .IsValidCache(filename, CACHE_PRODUCTOS, true);
    }

    /// <summary>
    /// Stores the response under the given file name with the shared lifetime, keyed to the current
    /// user's code. App.Usuario must be set before this is called.
    /// </summary>
    private async Task GuardarCache(string filename, GetPosicionGlobalResponse productosNoCacheados)
    {
        await Mvx.IoCProvider.Resolve<ICacheService>().SaveDataToCache(
            productosNoCacheados,
            filename,
            CACHE_PRODUCTOS,
            App.Usuario.CodigoUsuario
        );
    }

    /// <summary>
    /// Reads the typed cache entry for the current user. The expiry check is left to
    /// PuedeObtenerProductosCache.
    /// </summary>
    private async Task<GetPosicionGlobalResponse> LeerCache(string filename)
    {
        var cacheData = await Mvx.IoCProvider.Resolve<ICacheService>().ReadCache<GetPosicionGlobalResponse>(
            filename,
            App.Usuario.CodigoUsuario
        );
        
        // A missing entry or missing data becomes a response with every top-level section
        // constructed, which keeps the merge and the flag logic working for a user with no cache.
        return cacheData?.Data ?? CrearPosicionGlobalVacia();
    }

    /// <summary>
    /// Queries the profiling manager once per item, awaited in sequence, and keeps only items whose
    /// profile is consultable, or every item when ignorarPerfilado is true. Input order is kept.
    /// Orden is copied from the profile but not used to sort. A null list gives an empty list.
    /// </summary>
    private async Task<IEnumerable<PosicionGlobalCuentaPerfiladaDto>> MapPosicionGlobalCuentaPerfilada(
        IEnumerable<PosicionGlobalCuentaDto> items,
        bool ignorarPerfilado = false)
    {
        var response = new List<PosicionGlobalCuentaPerfiladaDto>();
        var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        if (items != null)
        {
            foreach (var item in items)
            {
                // Uses the item's class, number and product name as the profile lookup key.
                var perfil = await _perfiladoManager.GetPerfiladoProducto(item.ClaseCuenta, item.Numero,
                    item.NombreProducto, 0);
                // With ignorarPerfilado true the profile is still fetched, because Alias, Orden
                // and EsOperable come from it.
                if (perfil.EsConsultable || ignorarPerfilado)
                {
                    var posicionItem = new PosicionGlobalCuentaPerfiladaDto()
                    {
                        Alias = perfil.Alias,
                        Orden = perfil.Orden,
                        EsOperable = perfil.EsOperable,
                        Numero = item.Numero,
                        ClaseCuenta = item.ClaseCuenta,
                        Limite = item.Limite,
                        NombreProducto = item.NombreProducto,
                        Saldo = item.Saldo,
                        SinInformacionSaldo = item.SinInformacionSaldo,
                        SubClaseCuenta = item.SubClaseCuenta,
                    };
                
                    response.Add(posicionItem);
                }
            }
        }

        return response;
    }
    
    /// <summary>
    /// Same filtering as MapPosicionGlobalCuentaPerfilada, for loan items. It also copies
    /// TipoPrestamo and outputs the common account DTO.
    /// </summary>
    private async Task<IEnumerable<PosicionGlobalCuentaPerfiladaDto>> MapPosicionGlobalPrestamoPerfilada(
        IEnumerable<PosicionGlobalPrestamoCuentaDto> items,
        bool ignorarPerfilado = false)
    {
        var response = new List<PosicionGlobalCuentaPerfiladaDto>();
        var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        if (items != null)
        {
            foreach (var item in items)
            {
                var perfil = await _perfiladoManager.GetPerfiladoProducto(item.ClaseCuenta, item.Numero,
                    item.NombreProducto, 0);
                if (perfil.EsConsultable || ignorarPerfilado)
                {
                    var posicionItem = new PosicionGlobalCuentaPerfiladaDto()
                    {
                        Alias = perfil.Alias,
                        Orden = perfil.Orden,
                        EsOperable = perfil.EsOperable,
                        Numero = item.Numero,
                        ClaseCuenta = item.ClaseCuenta,
                        Limite = item.Limite,
                        NombreProducto = item.NombreProducto,
                        Saldo = item.Saldo,
                        SinInformacionSaldo = item.SinInformacionSaldo,
                        SubClaseCuenta = item.SubClaseCuenta,
                        TipoPrestamo = item.TipoPrestamo
                    };
                
                    response.Add(posicionItem);
                }
            }
        }

        return response;
    }

    /// <summary>
    /// Fund accounts are filtered at the top level by the same consultable rule. Each kept fund
    /// then gets a profile lookup for every sub-product, so a fund with three sub-products costs
    /// four profiling calls.
    /// </summary>
    private async Task<IEnumerable<PosicionGlobalCuentaFondosPerfiladaDto>> MapPosicionGlobalCuentaFondoPerfilado(
        IEnumerable<PosicionGlobalCuentaDto> items,
        bool ignorarPerfilado = false)
    {
        var response = new List<PosicionGlobalCuentaFondosPerfiladaDto>();
        var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        if (items != null)
        {
            foreach (var item in items)
            {
                var perfil = await _perfiladoManager.GetPerfiladoProducto(item.ClaseCuenta, item.Numero,
                    item.NombreProducto, 0);
                if (perfil.EsConsultable || ignorarPerfilado)
                {
                    // SubProductos starts as an empty list, so consumers get an empty collection
                    // rather than null when a fund has no sub-products.
                    var posicionGlobalCuentaItem = new PosicionGlobalCuentaFondosPerfiladaDto()
                    {
                        Alias = perfil.Alias,
                        Orden = perfil.Orden,
                        EsOperable = perfil.EsOperable,
                        Numero = item.Numero,
                        ClaseCuenta = item.ClaseCuenta,
                        Limite = item.Limite,
                        NombreProducto = item.NombreProducto,
                        Saldo = item.Saldo,
                        SinInformacionSaldo = item.SinInformacionSaldo,
                        SubClaseCuenta = item.SubClaseCuenta,
                        SubProductos = new List<PosicionGlobalCuentaPerfiladaDto>()
                    };
                    
                    
                    var listResult = new List<PosicionGlobalCuentaPerfiladaDto>();
                    // Sub-products are not filtered by EsConsultable. Every one is mapped, and its
                    // EsConsultable value is copied onto the item for later use.
                    if (item.SubProductos != null && item.SubProductos.Any())
                    {
                        foreach (var producto in item.SubProductos)
                        {
                            // Each sub-product gets its own profile lookup keyed by its own class,
                            // number and name.
                            var perfilSubProducto = await _perfiladoManager.GetPerfiladoProducto(producto.ClaseCuenta,
                                producto.Numero,
                                producto.NombreProducto, 0);

                            // Numero and ClaseCuenta come from the sub-product's profile, while
                            // the balance fields come from the sub-product itself.
                            var posicionSubResultItem = new PosicionGlobalCuentaPerfiladaDto()
                            {
                                Alias = perfilSubProducto.Alias,
                                Orden = perfilSubProducto.Orden,
                                EsOperable = perfilSubProducto.EsOperable,
                                EsConsultable = perfilSubProducto.EsConsultable,
                                Numero = perfilSubProducto.Numero,
                                ClaseCuenta = perfilSubProducto.ClaseCuenta,
                                Limite = producto.Limite,
                                NombreProducto = producto.NombreProducto,
                                Saldo = producto.Saldo,
                                SinInformacionSaldo = producto.SinInformacionSaldo,
                                SubClaseCuenta = producto.SubClaseCuenta,
                            };
                            listResult.Add(posicionSubResultItem);
                        }
                    }
                    
                    // The empty list from initialization is replaced only when at least one
                    // sub-product was mapped.
                    if(listResult != null && listResult.Any())
                        posicionGlobalCuentaItem.SubProductos = listResult;

                    response.Add(posicionGlobalCuentaItem);
                }
            }
        }

        return response;
    }


    /// <summary>
    /// Same consultable filter as the account mapping. It also carries the policy-specific fields
    /// (state, expiry, line, certificate, policy, company, origin) into the insurance DTO.
    /// </summary>
    private async Task<IEnumerable<PosicionGlobalSeguroPerfiladoDto>> MapPosicionGlobalCuentaSeguroPerfilado(
        IEnumerable<PosicionGlobalSeguroCyvelinDto> items,
        bool ignorarPerfilado = false)
    {
        var response = new List<PosicionGlobalSeguroPerfiladoDto>();
        var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        if (items != null)
        {
            foreach (var item in items)
            {
                var perfil = await _perfiladoManager.GetPerfiladoProducto(item.ClaseCuenta, item.Numero,
                    item.NombreProducto, 0);
                if (perfil.EsConsultable || ignorarPerfilado)
                {
                    var posicionItem = new PosicionGlobalSeguroPerfiladoDto()
                    {
                        Alias = perfil.Alias,
                        Orden = perfil.Orden,
                        EsOperable = perfil.EsOperable,
                        Numero = item.Numero,
                        ClaseCuenta = item.ClaseCuenta,
                        Limite = item.Limite,
                        NombreProducto = item.NombreProducto,
                        Saldo = item.Saldo,
                        SinInformacionSaldo = item.SinInformacionSaldo,
                        SubClaseCuenta = item.SubClaseCuenta,
                        Estado = item.Estado,
                        FechaVencimiento = item.FechaVencimiento,
                        Ramo = item.Ramo,
                        NumeroAutorizaciones = item.NumeroAutorizaciones,
                        NumeroCertificado = item.NumeroCertificado,
                        NumeroPoliza = item.NumeroPoliza,
                        Companya = item.Companya,
                        Origen = item.Origen,
                        Moda = item.Moda,
                    };
                
                    response.Add(posicionItem);
                }
            }
        }

        return response;
    }
    
    /// <summary>
    /// Same filtering and field copy as MapPosicionGlobalCuentaPerfilada, but it outputs the
    /// employment-plan DTO type expected by InversionDto.PlanesEmpleo.
    /// </summary>
    private async Task<IEnumerable<PosicionGlobalPlanEmpleoCuentaDto>> MapPosicionGlobalPlanEmpleoCuentaPerfilada(
        IEnumerable<PosicionGlobalCuentaDto> items,
        bool ignorarPerfilado = false)
    {
        var response = new List<PosicionGlobalPlanEmpleoCuentaDto>();
        var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        if (items != null)
        {
            foreach (var item in items)
            {
                var perfil = await _perfiladoManager.GetPerfiladoProducto(item.ClaseCuenta, item.Numero,
                    item.NombreProducto, 0);
                if (perfil.EsConsultable || ignorarPerfilado)
                {
                    var posicionItem = new PosicionGlobalPlanEmpleoCuentaDto()
                    {
                        Alias = perfil.Alias,
                        Orden = perfil.Orden,
                        EsOperable = perfil.EsOperable,
                        Numero = item.Numero,
                        ClaseCuenta = item.ClaseCuenta,
                        Limite = item.Limite,
                        NombreProducto = item.NombreProducto,
                        Saldo = item.Saldo,
                        SinInformacionSaldo = item.SinInformacionSaldo,
                        SubClaseCuenta = item.SubClaseCuenta,
                    };
                
                    response.Add(posicionItem);
                }
            }
        }

        return response;
    }
    
    /// <summary>
    /// Builds one ProductosPosicionGlobal from the four cache reads. Each list is run through the
    /// matching mapping method, with one awaited call after another, so profiling requests are
    /// issued in sequence. Sections come only from their own category's file. For example, foreign
    /// trade is taken from the financing response.
    /// </summary>
    private async Task<ProductosPosicionGlobal> MergearResponseYAplicarPerfilado(GetPosicionGlobalResponse productosAhorro, GetPosicionGlobalResponse productosFinanciacion, GetPosicionGlobalResponse productosInversion, GetPosicionGlobalResponse productosSeguros, bool? errorCyvelin, bool ignorarPerfilado = false)
    {
        var productosPosicionGlobal = new ProductosPosicionGlobal();
        
        // Mergear
        
        productosPosicionGlobal.Ahorro = new AhorroDto
        {
            Depositos =  await MapPosicionGlobalCuentaPerfilada(productosAhorro?.Ahorro?.Depositos, ignorarPerfilado)
        };
        // Fondos and CarterasFondos go through the fund mapping, which includes sub-products.
        // PlanesEmpleo uses its own DTO type. The remaining investment lists use the plain account
        // mapping.
        productosPosicionGlobal.Inversion = new InversionDto
        {
            Fondos =  await MapPosicionGlobalCuentaFondoPerfilado(productosInversion?.Inversion?.Fondos, ignorarPerfilado),
            CarterasFondos =  await MapPosicionGlobalCuentaFondoPerfilado(productosInversion?.Inversion?.CarterasFondos, ignorarPerfilado),
            Otros =  await MapPosicionGlobalCuentaPerfilada(productosInversion?.Inversion?.Otros, ignorarPerfilado),
            PlanesAhorro =  await MapPosicionGlobalCuentaPerfilada(productosInversion?.Inversion?.PlanesAhorro, ignorarPerfilado),
            PlanesEmpleo = await MapPosicionGlobalPlanEmpleoCuentaPerfilada(productosInversion?.Inversion?.PlanesEmpleo, ignorarPerfilado),
            PlanesPension =  await MapPosicionGlobalCuentaPerfilada(productosInversion?.Inversion?.PlanesPension, ignorarPerfilado),
            Valores =  await MapPosicionGlobalCuentaPerfilada(productosInversion?.Inversion?.Valores, ignorarPerfilado)
        };
        // Foreign-trade lists are read from the financing cache file, not from a separate file, so
        // they refresh whenever financing does.
        productosPosicionGlobal.ComercioExterior = new ComercioExteriorDto
        {
            CobrosPagosNacionalesInternacionales =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.ComercioExterior?.CobrosPagosNacionalesInternacionales, ignorarPerfilado),
            CreditosDocumentarios =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.ComercioExterior?.CreditosDocumentarios, ignorarPerfilado),
            Otros =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.ComercioExterior?.Otros, ignorarPerfilado),
            SegurosCambio = await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.ComercioExterior?.SegurosCambio, ignorarPerfilado)
        };
        // Prestamos uses the loan mapping to keep TipoPrestamo. Every other financing list uses
        // the plain account mapping.
        productosPosicionGlobal.Financiacion = new FinanciacionDto
        {
            Avales =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Avales, ignorarPerfilado),
            Confirming =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Confirming, ignorarPerfilado),
            Factoring =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Factoring, ignorarPerfilado),
            Leasing =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Leasing, ignorarPerfilado),
            Renting =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Renting, ignorarPerfilado),
            LineasDescuento =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.LineasDescuento, ignorarPerfilado),
            Multiproductos =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Multiproductos, ignorarPerfilado),
            Otros =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.Otros, ignorarPerfilado),
            Prestamos =  await MapPosicionGlobalPrestamoPerfilada(productosFinanciacion?.Financiacion?.Prestamos, ignorarPerfilado),
            ReciboEstable =  await MapPosicionGlobalCuentaPerfilada(productosFinanciacion?.Financiacion?.ReciboEstable, ignorarPerfilado)
        };
        
        // SegurosCyvelin is the only insurance list mapped with the policy-specific DTO.
        productosPosicionGlobal.Seguros = new SegurosDto
        {
            Otros =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.Otros, ignorarPerfilado),
            PlanesPrevision =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.PlanesPrevision, ignorarPerfilado),
            SegurosAhorroInversion =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosAhorroInversion, ignorarPerfilado),
            SegurosAhorroSistematico =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosAhorroSistematico, ignorarPerfilado),
            SegurosCyvelin = await MapPosicionGlobalCuentaSeguroPerfilado(productosSeguros?.Seguros?.SegurosCyvelin, ignorarPerfilado),
            SegurosFondosMultifondos =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosFondosMultifondos, ignorarPerfilado),
            SegurosPlanesEmpleo =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosPlanesEmpleo, ignorarPerfilado),
            SegurosPlanesPensiones =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosPlanesPensiones, ignorarPerfilado),
            SegurosRiesgo =  await MapPosicionGlobalCuentaPerfilada(productosSeguros?.Seguros?.SegurosRiesgo, ignorarPerfilado)
        };
        
        // A null errorCyvelin, meaning nothing was fetched, is treated as no error.
        productosPosicionGlobal.ErrorCyvelin = errorCyvelin??false;

        return productosPosicionGlobal;
    }


    /// <summary>
    /// Fallback used by LeerCache. All five top-level sections are constructed so that the chains
    /// like productosInversion.Inversion in PosicionGlobal find an object. The lists inside them
    /// stay as the DTO constructors leave them.
    /// </summary>
    private GetPosicionGlobalResponse CrearPosicionGlobalVacia()
    {
        return new GetPosicionGlobalResponse()
        {
            Ahorro = new ContratoPosicionGlobal.AhorroDto(),
            ComercioExterior = new ContratoMisProductos.ComercioExteriorDto(),
            Financiacion = new ContratoMisProductos.FinanciacionDto(),
            Inversion = new ContratoMisProductos.InversionDto(),
            Seguros = new ContratoMisProductos.SegurosDto()
        };
    }

    
    /// <summary>
    /// Only one type name selects the savings category.
    /// </summary>
    private bool RequiereAhorro(string[] tiposProducto)
    {
        string[] tiposPermitidos =
        {
            "Ahorro_DEPOSITOS"
        };

        return BuscarCoincidencias(tiposPermitidos, tiposProducto);
    }

    /// <summary>
    /// Any one of these names triggers a financing fetch, which also refreshes the foreign-trade
    /// data stored in the same response.
    /// </summary>
    private bool RequiereFinanciacion(string[] tiposProducto)
    {
        string[] tiposPermitidos =
        {
            "Financiacion_AVALES",
            "Financiacion_CONFIRMING",
            "Financiacion_FACTORING",
            "Financiacion_LEASING",
            "Financiacion_RENTING",
            "Financiacion_LINEAS_DESCUENTO",
            "Financiacion_MULTIPRODUCTOS",
            "Financiacion_PRESTAMOS",
            "Financiacion_RECIBO_ESTABLE",
            "Financiacion_OTROS"
        };

        return BuscarCoincidencias(tiposPermitidos, tiposProducto);
    }
    
    /// <summary>
    /// Includes the management-agreement name, which also selects the investment category.
    /// </summary>
    private bool RequiereInversion(string[] tiposProducto)
    {
        string[] tiposPermitidos =
        {
            "Inversion_FONDOS",
            "Inversion_PLANES_AHORRO",
            "Inversion_PLANES_EMPLEO",
            "Inversion_PLANES_PENSION",
            "Inversion_VALORES",
            "Inversion_OTROS",
            "Inversion_ACUERDO_GESTION_CARTERA"
        };

        return BuscarCoincidencias(tiposPermitidos, tiposProducto);
    }
    
    /// <summary>
    /// Any of these names selects the insurance category.
    /// </summary>
    private bool RequiereSeguros(string[] tiposProducto)
    {
        string[] tiposPermitidos =
        {
            "Seguros_PLANES_PREVISION",
            "Seguros_SEGUROS_AHORRO_INVERSION",
            "Seguros_SEGUROS_AHORRO_SISTEMATICO",
            "Seguros_SEGUROS_CYVELIN",
            "Seguros_SEGUROS_FONDOS_MULTIFONDOS",
            "Seguros_SEGUROS_PLANES_EMPLEO",
            "Seguros_SEGUROS_PLANES_PENSIONES",
            "Seguros_SEGUROS_RIESGO",
            "Seguros_OTROS"
        };

        return BuscarCoincidencias(tiposPermitidos, tiposProducto);
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so "inversion_fondos" does not match. Duplicates
    /// in either array do not matter because Intersect works on distinct values.
    /// </summary>
    private bool BuscarCoincidencias(string[] tiposPermitidos, string[] tiposSolicitados)
    {
        // Returns false when tiposSolicitados is empty.
        return tiposPermitidos.Intersect(tiposSolicitados).Any();
    }

    /// <summary>
    /// Checks all four cache files, even for categories not requested. The full check matters in
    /// the all-categories case below.
    /// </summary>
    private async Task<GetPosicionGlobalRequest> CrearRequest(bool incluirAhorro, bool incluirFinanciacion , bool incluirInversion, bool incluirSeguros)
    {
        
        //Calcular si cacheAhorro es valida
        var cacheAhorroValida = await PuedeObtenerProductosCache("mis_productos_posicionglobal_ahorro.txt");
        // Validity is checked one file after another, before any save, so the result reflects the
        // cache state at entry.
        var cacheFinanciacionValida = await PuedeObtenerProductosCache("mis_productos_posicionglobal_financiacion.txt");
        var cacheInversionValida = await PuedeObtenerProductosCache("mis_productos_posicionglobal_inversion.txt");
        var cacheSegurosValida = await PuedeObtenerProductosCache("mis_productos_posicionglobal_seguros.txt");

        //Indicar si necesitas Ahorro
        var necesitaAhorro = incluirAhorro && !cacheAhorroValida;
        // Normally a category is fetched only when it is requested and its cache is invalid.
        var necesitaFinanciacion = incluirFinanciacion && !cacheFinanciacionValida;
        var necesitaInversion = incluirInversion && !cacheInversionValida;
        var necesitaSeguros = incluirSeguros && !cacheSegurosValida;

        //Calcular si necesitamos algo
        var ningunDatoValido = cacheAhorroValida && cacheFinanciacionValida && cacheInversionValida && cacheSegurosValida;

        // Si has seleccionado todos y no está. Necesitas todas las peticiones
        if (incluirAhorro && incluirFinanciacion && incluirInversion && incluirSeguros && !ningunDatoValido)
        {
                // When all four are requested and at least one cache is invalid, every category is
                // refetched, not only the expired ones. For example, with all included and only
                // the savings cache valid, the savings flag is forced to true as well, so one call
                // refreshes everything.
                necesitaAhorro = necesitaFinanciacion = necesitaInversion = necesitaSeguros = true;
        }

        // The request flags decide both which parts the service returns and which cache files
        // PosicionGlobal overwrites afterwards.
        return new GetPosicionGlobalRequest()
        {
            Ahorro = necesitaAhorro,
            Financiacion = necesitaFinanciacion,
            Inversion = necesitaInversion,
            Seguros = necesitaSeguros
        };
    }

    /// <summary>
    /// Calls the position service with the request through the cache service's no-cache wrapper.
    /// Nothing is read from or written to cache here, because PosicionGlobal saves the result
    /// itself.
    /// </summary>
    private async Task<GetPosicionGlobalResponse> ObtenerProductosNoCacheados(GetPosicionGlobalRequest request)
    {
        var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var posicionGlobalService = Mvx.IoCProvider.Resolve<IPosicionGlobalService>();

        // Obtener los productos sin pasar por la cache
        return await cacheService
            .GetDataNoCacheJaltatix(() => posicionGlobalService.PosicionGlobal(request));
    }

    #endregion
}
