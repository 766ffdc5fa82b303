/*
 * Wraps a home-insurance service for the app: each public method passes a service call as a
 * delegate to the cache service and returns the response unchanged. Only the master-data call goes
 * through the cached path, and its province list is sorted before it is returned. The quote-mode
 * request and the save-project request are built from the same view model by the same public
 * mapping helpers (capitals, fixed and optional coverages, property data). Those helpers read
 * nullable view-model fields with .Value, so the view model must be fully filled in before either
 * request is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross;
using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;

namespace TorteZa.Core.JaltatixManagerresponse.Seguros
{
    /// <summary>
    /// Each call resolves the service and cache from the MvvmCross IoC container at call time
    /// rather than holding them in fields. Every operation except master data goes through
    /// GetDataNoCacheJaltatix, so each call reaches the service again.
    /// </summary>
    public class SegurosHogarManager : ISegurosHogarManager
    {
        /// <summary>
        /// The request is captured by the lambda, and the service runs only when the cache service
        /// invokes the delegate. Any exception from the service or the cache layer reaches the
        /// caller of this method.
        /// </summary>
        public async Task<SimularSeguroHogarResponse> SimularSeguroHogar(SimularSeguroHogarRequest request)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.SimularSeguroHogar(request));
            return result;
        }

        public async Task<IniciarSeguroHogarResponse> IniciarSeguroHogar(IniciarSeguroHogarRequest request)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.IniciarSeguroHogar(request));
            return result;
        }


        public async Task<FinalizarSeguroHogarResponse> FinalizarSeguroHogar(FinalizarOperacionRequest request)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.FinalizarSeguroHogar(request));
            return result;
        }
        /// <summary>
        /// The operation Guid is passed through unchanged. This method,
        /// ObtenerJustificanteSeguroHogar and ObtenerPrecontratoSeguroHogar all look up data by
        /// such an id.
        /// </summary>
        public async Task<GetSimulacionSeguroHogarResponse> ObtenerSimulacionSeguroHogar(Guid idOperacion)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerSimulacionSeguroHogar(idOperacion));
            return result;
        }
        public async Task<GetSimulacionesSeguroHogarResponse> ObtenerSimulacionesSeguroHogar()
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerSimulacionesSeguroHogar());
            return result;
        }
        /// <summary>
        /// The request is fully mapped before the service is resolved. A missing required field
        /// therefore throws here, before any service call is made.
        /// </summary>
        public async Task<GetModalidadSeguroHogarResponse> ObtenerModalidadSeguroHogar(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            // Must stay field-for-field identical to the request built in
            // GuardarProyectoSeguroHogar, because both send the same view-model snapshot through
            // the same helpers.
            var request = new GetModalidadSeguroHogarRequest
            {
                AseguradoPrincipal = datosSegurosHogar.AseguradoPrincipal,
                CapitalesAsegurados = GetCapitalesAsegurados(datosSegurosHogar),
                CoberturasFijas = GetCoberturasFijas(datosSegurosHogar),
                CoberturasOpcionales = GetCoberturasOpcionales(datosSegurosHogar),
                DatosInmueble = GetDatosInmueble(datosSegurosHogar),
                FechaEfecto = datosSegurosHogar.FechaEfecto.Value,
                FormaDePago = datosSegurosHogar.FormaPagoSeleccionada.Value,
                ListaCoberturasOpcionales = datosSegurosHogar.Coberturas
            };

            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerModalidadSeguroHogar(request));

            return result;
        }
        public async Task<GetProvinciaHogarResponse> ObtenerProvinciaSeguroHogar(string codigoPostal)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerProvinciaSeguroHogar(codigoPostal));
            return result;
        }
        public async Task<CapitalesPropuestosHogarResponse> ObtenerCapitalesPropuestosSeguroHogar(CapitalesPropuestosHogarRequest request)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerCapitalesPropuestosSeguroHogar(request));
            return result;
        }

        /// <summary>
        /// Builds the same payload as ObtenerModalidadSeguroHogar but sends it as a save-project
        /// request. A change to the mapping in one method needs the same change in the other.
        /// </summary>
        public async Task<GuardarProyectoSeguroHogarResponse> GuardarProyectoSeguroHogar(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            var request = new GuardarProyectoSeguroHogarRequest
            {
                AseguradoPrincipal = datosSegurosHogar.AseguradoPrincipal,
                CapitalesAsegurados = GetCapitalesAsegurados(datosSegurosHogar),
                CoberturasFijas = GetCoberturasFijas(datosSegurosHogar),
                CoberturasOpcionales = GetCoberturasOpcionales(datosSegurosHogar),
                DatosInmueble = GetDatosInmueble(datosSegurosHogar),
                FechaEfecto = datosSegurosHogar.FechaEfecto.Value,
                FormaDePago = datosSegurosHogar.FormaPagoSeleccionada.Value,
                ListaCoberturasOpcionales = datosSegurosHogar.Coberturas
            };

            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.GuardarProyectoSeguroHogar(request));

            return result;
        }
        public async Task<GetCoberturasSeguroHogarResponse> ObtenerCoberturasSeguroHogar()
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerCoberturasSeguroHogar());
            return result;
        }
        public async Task<GetCoberturasFijasHogarResponse> ObtenerCoberturasFijasSeguroHogar(SegurValuaCommonDto.UsoViviendaDto usoVivienda)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            // The fixed-coverage and optional-coverage lookups wrap the same housing-use value in
            // their own request types, so both lists are fetched per use value.
            var request = new GetCoberturasFijasHogarRequest { UsoVivienda = usoVivienda };
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerCoberturasFijasSeguroHogar(request));
            return result;
        }
        public async Task<GetCoberturasOpcionalesHogarResponse> ObtenerCoberturasOpcionalesSeguroHogar(SegurValuaCommonDto.UsoViviendaDto usoVivienda)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var request = new GetCoberturasOpcionalesHogarRequest { UsoVivienda = usoVivienda };
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerCoberturasOpcionalesSeguroHogar(request));
            return result;
        }
        /// <summary>
        /// The only cached call in the class. Because sorting is applied after retrieval, every
        /// caller gets provinces in name order, whether the data came from the cache or from the
        /// service.
        /// </summary>
        public async Task<GetDatosMaestrosHogarResponse> ObtenerDatosMaestrosSeguroHogar()
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            // The cache key is the given file name and the lifetime is Constants.CACHE_LONG. The
            // final argument is passed to the cache service as given.
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("segurohogar_datosmaestros.txt", Constants.CACHE_LONG, () => _segurosHogarService.ObtenerDatosMaestrosSeguroHogar(), true);

            // Sorts by NombreProvincia with the default string comparer and replaces the list. If
            // Provincias were null, OrderBy would throw ArgumentNullException.
            result.Provincias = result.Provincias.OrderBy(x => x.NombreProvincia).ToList();

            return result;
        }
        public async Task<ConsultaDomicilioInmuebleSegurosHogarResponse> ConsultarDomicilioInmuebleSeguroHogar(ConsultaDomicilioInmuebleSegurosHogarRequest request)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ConsultarDomicilioInmuebleSeguroHogar(request));
            return result;
        }
        public async Task<GetJustificanteSeguroHogarResponse> ObtenerJustificanteSeguroHogar(Guid idOperacion)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerJustificanteSeguroHogar(idOperacion));
            return result;
        }
        public async Task<GetPrecontratoSeguroHogarResponse> ObtenerPrecontratoSeguroHogar(Guid idOperacion)
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosHogarService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ObtenerPrecontratoSeguroHogar(idOperacion));
            return result;
        }
        /// <summary>
        /// Maps the five declared values and the proposed continent capital into the
        /// insured-capitals DTO.
        /// </summary>
        public CapitalesAsegurados GetCapitalesAsegurados(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            return new CapitalesAsegurados
            {
                CapitalPropuestoContinente = datosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua,
                Contenido = Convert.ToDecimal(datosSegurosHogar?.ValorContenido),
                Continente = Convert.ToDecimal(datosSegurosHogar?.ValorContinente),
                JoyasDentro = Convert.ToDecimal(datosSegurosHogar?.ValorJoyasDentroCajaFuerte),
                JoyasFuera = Convert.ToDecimal(datosSegurosHogar?.ValorJoyasFueraCajaFuerte),
                ObjetosValorEspecial = Convert.ToDecimal(datosSegurosHogar?.ValorObjetosEspecial)
            };
        }

        /// <summary>
        /// Both fixed coverages are required: each capital field is a nullable pair whose .Value
        /// throws if nothing has been selected, and only its Key is sent.
        /// </summary>
        public CoberturasFijasDto GetCoberturasFijas(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            return new CoberturasFijasDto
            {
                ResponsabilidadCivil = datosSegurosHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado.Value.Key,
                RestauracionEstetica = datosSegurosHogar.GarantiasRecomposicionEsteticaCapitalAsegurado.Value.Key
            };
        }

        /// <summary>
        /// Dangerous-dog liability data is attached only when a capital has been chosen. The other
        /// two optional coverages are copied as they are, including null.
        /// </summary>
        public CoberturasOpcionalesDto GetCoberturasOpcionales(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            CoberturaDatosPerrosDto coberturaDatosPerrosDto = null;
            // Dog data is built only when the view model is not null, the capital has a value, and
            // the capital's key cast to int is not -1. In every other case DatosPerros stays null.
            if (datosSegurosHogar != null
                && datosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.HasValue
                && (int)datosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Key != -1)
            {
                coberturaDatosPerrosDto = new CoberturaDatosPerrosDto
                {
                    CapitalAsegurado = datosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Key,
                    Informacion = GetInfoPerros(datosSegurosHogar)
                };
            }

            // The ?. operators make this object valid even when datosSegurosHogar is null; both
            // scalar coverages are then null and DatosPerros is null.
            return new CoberturasOpcionalesDto
            {
                DatosPerros = coberturaDatosPerrosDto,
                IndemnizacionAccidente = datosSegurosHogar?.IndemnizacionAccidente,
                VehiculosEmbarcacionesGaraje = datosSegurosHogar?.GarantiasVehiculosEmbarcacionesGarajeNumero
            };
        }
        /// <summary>
        /// Returns null unless the dangerous-dogs flag is explicitly true. Otherwise it returns a
        /// list of zero, one or two dogs, in first-then-second order.
        /// </summary>
        public IEnumerable<DatosPerro> GetInfoPerros(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            // A null flag is treated like false, so GetInfoPerros returns null, not an empty list.
            if (datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos.HasValue
                && datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos.Value)
            {
                var informacionDatosPerros = new List<DatosPerro>();
                // A dog is included only if both its chip number and its description are
                // non-empty. For example, a chip with an empty description drops that dog, and the
                // second dog is checked on its own.
                if (!string.IsNullOrEmpty(datosSegurosHogar.GarantiasPrimerPerroNumeroChip)
                    && !string.IsNullOrEmpty(datosSegurosHogar.GarantiasPrimerPerroDescripcion))
                {
                    var datosPerro = new DatosPerro
                    {
                        Descripcion = datosSegurosHogar.GarantiasPrimerPerroDescripcion,
                        Microchip = datosSegurosHogar.GarantiasPrimerPerroNumeroChip
                    };
                    informacionDatosPerros.Add(datosPerro);
                }

                if (!string.IsNullOrEmpty(datosSegurosHogar.GarantiasSegundoPerroNumeroChip)
                    && !string.IsNullOrEmpty(datosSegurosHogar.GarantiasSegundoPerroDescripcion))
                {
                    var datosPerro = new DatosPerro
                    {
                        Descripcion = datosSegurosHogar.GarantiasSegundoPerroDescripcion,
                        Microchip = datosSegurosHogar.GarantiasSegundoPerroNumeroChip
                    };
                    informacionDatosPerros.Add(datosPerro);
                }

                // With the flag true but no complete dog entry, this is an empty list, which
                // differs from the null returned when the flag is off.
                return informacionDatosPerros;
            }

            return null;
        }

        /// <summary>
        /// Converts the property section of the view model into the building, security and location
        /// DTOs. Year fields are strings parsed to short; most other fields are nullable and read
        /// with .Value.
        /// </summary>
        public DatosInmuebleHogar GetDatosInmueble(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            short? anioRehabilitacion = null;
            // The renovation year is optional: an empty or null string leaves AnioRehabilitacion
            // null, while any other text must parse as a short.
            if (!string.IsNullOrEmpty(datosSegurosHogar.AnoRehabilitacion))
            {
                anioRehabilitacion = Int16.Parse(datosSegurosHogar.AnoRehabilitacion);
            }
            return new DatosInmuebleHogar
            {
                DatosGenerales = new DatosVivienda
                {
                    CalidadConstruccion = datosSegurosHogar.CalidadConstruccion.Value.Key,
                    AnioConstruccion = Int16.Parse(datosSegurosHogar.AnoConstruccion),
                    AnioRehabilitacion = anioRehabilitacion,
                    MetrosAnexos = datosSegurosHogar.MetrosConstruidosAnexos,
                    MetrosConstruidos = datosSegurosHogar.MetrosConstruidos.Value,
                    TipoConstruccion = datosSegurosHogar.MaterialConstruccion.Value.Key,
                    TipoVivienda = datosSegurosHogar.TipoVivienda.Value.Key,
                    UsoVivienda = datosSegurosHogar.UsoVivienda.Value.Key,
                    NumeroAseos = datosSegurosHogar.NumeroBanos.Value
                },
                MedidasSeguridad = new MedidasSeguridad
                {
                    AlarmaConectada = datosSegurosHogar.TieneAlarma.Value,
                    CajaFuerte = datosSegurosHogar.TieneCajaFuerte.Value,
                    Vigilancia24H = datosSegurosHogar.TieneVigilancia24h.Value,
                    PuertaBlindada = datosSegurosHogar.TienePuertaBlindada.Value,
                    TipoProteccion = datosSegurosHogar.ProteccionVentanasBalcones.Value.Key
                },
                Ubicacion = new Ubicacion
                {
                    TipoVia = new TipoVia
                    {
                        Codigo = datosSegurosHogar.DomicilioTipoViaCodigo,
                        Descripcion = datosSegurosHogar.DomicilioTipoViaDescripcion
                    },
                    NombreVia = datosSegurosHogar.DomicilioNombreVia,
                    NumeroVia = datosSegurosHogar.DomicilioNumero,
                    RestoDomicilio = datosSegurosHogar.DomicilioPiso,
                    CodigoPostal = datosSegurosHogar.DomicilioCodigoPostal,
                    Localidad = datosSegurosHogar.DomicilioPoblacion,
                    DatosUbicacion = datosSegurosHogar.DatosUbicacionSeleccionado,
                    Provincia = datosSegurosHogar.DomicilioProvincia
                }
            };
        }
    }
}
