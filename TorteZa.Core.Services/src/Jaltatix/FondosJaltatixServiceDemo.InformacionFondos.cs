/*
 * Implements part of IFondosJaltatixService with fund queries and fund-operation cancellations
 * whose answers are built in memory. Every method follows the same order: construct a new response
 * object, await PreExecute inherited from BaseServiceDemo, then return the object through an
 * already completed Task. Because the response is built first, an exception while building it,
 * such as a null request in the cancellation methods, surfaces before PreExecute runs. The methods
 * share no fields and do not call each other, so each call stands alone. Input reaches the output
 * only in GetFondoRecomendado, through claveValor, and in the three cancellation methods, through
 * request.IdOperacion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
    {
        /// <summary>
        /// Builds one fixed recommended-fund record. The only input that changes the result is
        /// claveValor, and it decides nothing but TieneFondoRecomendado.
        /// </summary>
        public async Task<GetFondoRecomendadoResponse> GetFondoRecomendado([AliasAs("claveValor")] string claveValor, [Query] decimal importe = 0)
        {
            // TieneFondoRecomendado is false only when claveValor equals "0000000000" exactly,
            // which is the same key the record itself carries. The == comparison is ordinal, so
            // any other value gives true: null, "1234567890", or " 0000000000" with a leading
            // space. ComisionReembolso is null while ComisionSuscripcion is 0.00M, so readers must
            // tell a missing fee from a zero fee. All DatosHistoricos rates and all four exemption
            // dates are null too.
            GetFondoRecomendadoResponse response = new GetFondoRecomendadoResponse
            {
                ClaveValor = "0000000000",
                Detalle = new Fondo
                {
                    ClaveValor = "0000000000",
                    CodificacionFamiliaCatalogo = "22",
                    CodigoISIN = "ES0146942034",
                    ComisionCustodia = 0.00M,
                    ComisionReembolso = null,
                    ComisionSuscripcion = 0.00M,
                    DatosGenerales = new FondosDatosGenerales
                    {
                        FechaCotizacion = new DateTime(2020, 9, 22),
                        ImporteMinimoSuscripcion = 1000,
                        ValorLiquidativo = 7.062811M
                    },
                    DatosHistoricos = new FondosDatosHistoricos
                    {
                        RentabilidadTae1Anio = null,
                        RentabilidadTae2Anio = null,
                        RentabilidadTae3Anio = null,
                        RentabilidadTae4Anio = null,
                        RentabilidadTae5Anio = null,
                        TaeHistoricoAnioAnterior = null,
                    },
                    DatosRentabilidadActual = new FondosDatosActual
                    {
                        Rentabilidad12Meses = null,
                        Rentabilidad1Mes = 0.00M,
                        Rentabilidad3Meses = 0.00M,
                        RentabilidadActual = null,
                        RentabilidadTae3Anios = null,
                        RentabilidadTae5Anios = null,
                        TaeAnioActual = null
                    },
                    DescripcionFamilia = "FONDOS MONETARIOS Y R.FIJA C-P",
                    EsFondoTalvotix = true,
                    Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                    FechaCambioPoliticaInversion = new DateTime(2006, 7, 14),
                    FechaDesdeExencionDeComisionReembolso = null,
                    FechaDesdeExencionDeComisionSuscripcion = null,
                    FechaHastaExencionDeComisionReembolso = null,
                    FechaHastaExencionDeComisionSuscripcion = null,
                    NivelRiesgo = "4",
                    Nombre = "talvoTix Dólar",
                    NombreFondoCatalogo = "",
                    TipoFondo = "2",
                    TipoGestora = "0",
                    TooltipInformacion = new PoliticaInversion
                    {
                        Fecha = new DateTime(2006, 7, 14),
                        Informacion = "Cambio de política de inversora: "
                    },
                    TramosComisionRembolso = new List<TramoComisionRembolso> {
                        new TramoComisionRembolso
                        {
                            // There are two redemption-fee tranches and both charge 0 percent. The
                            // first reaches 99999 days and the second 0 days, so whichever tranche
                            // a holding period falls into, the fee found is 0.
                            DiasMaximoCobrarComision = 99999,
                            PorcentajeComision = 0
                        },
                        new TramoComisionRembolso
                        {
                            DiasMaximoCobrarComision = 0,
                            PorcentajeComision = 0
                        }
                    },
                    Volatilidad = 7.83M
                },
                TieneFondoRecomendado = claveValor == "0000000000" ? false : true
            };

            // Awaited after the response is complete and before returning, so anything PreExecute
            // throws reaches the caller in place of the response.
            await PreExecute();

            // Task.FromResult yields an already completed task, so this await resumes at once and
            // hands back the object built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns chart data as three independent lists: fund groups, sectors and countries, each
        /// entry a name plus a percentage.
        /// </summary>
        public async Task<DatosCalculadosInformacionGraficaFondosTalvotixResponse> GetDatosCalculadosInformacionGraficaFondosTalvotix([Body] DatosCalculadosInformacionGraficaFondosTalvotixRequest request)
        {
            // The three fund-group shares add to exactly 100.00 (14.93 + 16.79 + 68.28). The five
            // sector shares add to only 71.01, so a chart drawn from Sectores cannot assume they
            // fill the whole. Sectors are listed from largest to smallest share, while countries
            // keep their listed order unsorted. The "OTROS" country has a null CodigoISO, so code
            // that maps ISO codes must allow null.
            DatosCalculadosInformacionGraficaFondosTalvotixResponse response = new DatosCalculadosInformacionGraficaFondosTalvotixResponse()
            {
                FondosTalvotixYTerceros = new List<GraficaFondosTalvotixYTerceros>()
                    {
                        new GraficaFondosTalvotixYTerceros(){ Nombre = "FONDOS MIXTOS"            , Porcentaje = 14.93M },
                        new GraficaFondosTalvotixYTerceros(){ Nombre = "FONDOS DE RENTA VARIABLE" , Porcentaje = 16.79M },
                        new GraficaFondosTalvotixYTerceros(){ Nombre = "FONDOS DE RENTA FIJA"     , Porcentaje = 68.28M }
                    },
                Sectores = new List<SectorFondo>()
                    {
                        new SectorFondo(){ Nombre = "TECNOLOGÍA", NombreArchivo = "icon_fondos_sector_tecnologia", Porcentaje = 20.45M },
                        new SectorFondo(){ Nombre = "FINANCIERO", NombreArchivo = "icon_fondos_sector_comercio_exterior", Porcentaje = 14.45M },
                        new SectorFondo(){ Nombre = "CONSUMO DISCRECIONAL", NombreArchivo = "icon_fondos_sector_renta_fija", Porcentaje = 12.67M },
                        new SectorFondo(){ Nombre = "SERVICIOS DE COMUNICACION", NombreArchivo = "icon_fondos_sector_cashpool", Porcentaje = 11.91M },
                        new SectorFondo(){ Nombre = "SANIDAD", NombreArchivo = "icon_fondos_sector_farmacia", Porcentaje = 11.53M },
                    },
                Paises = new List<PaisFondo>()
                    {
                        new PaisFondo(){ Nombre = "U.S.A", CodigoISO = "USA", Porcentaje = 43.05M },
                        new PaisFondo(){ Nombre = "ALEMANIA", CodigoISO = "DEU", Porcentaje = 6.63M },
                        new PaisFondo(){ Nombre = "ESPAÑA", CodigoISO = "ESP", Porcentaje = 21.97M },
                        new PaisFondo(){ Nombre = "CHINA", CodigoISO = "CHN", Porcentaje = 4.70M },
                        new PaisFondo(){ Nombre = "OTROS", CodigoISO = null, Porcentaje = 25.16M }
                    },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns return figures for one fund account and for the three funds in it, all taken
        /// from the int locals below.
        /// </summary>
        public async Task<GetRentabilidadesCuentaResponse> GetRentabilidadesCuentaFondo([AliasAs("idCuentaFondo")] string idCuentaFondo)
        {
            // These locals are shared between entries, so changing one moves every figure that
            // uses it. r3 (50) is the three-year value of the account and of all three funds. r5
            // (100) feeds the account and the second fund's five-year value. rfd (151) is the
            // since-inception value of both the first and the third fund.
            int r3 = 50;
            int r5 = 100;
            int rid = 200;
            int ru12 = 300;
            int r51 = 101;
            int ry1 = 21;
            int rfd = 151;
            int ru121 = 41;
            int ry2 = 20;
            int rfd2 = 150;
            int ru122 = 42;
            int r52 = 110;
            int ry3 = 222;
            int ru123 = 43;

            // Account totals sit in DatosCuenta and per-fund rows sit in DatosFondos. No account
            // figure is computed from the rows, so editing a fund's values leaves the account
            // totals as they are.
            GetRentabilidadesCuentaResponse response = new GetRentabilidadesCuentaResponse
            {
                DatosCuenta = new RentabilidadesCuentaDatosDto
                {
                    CuentaFondos = "12345678912345",
                    Rentabilidad3Anios = r3,
                    Rentabilidad5Anios = r5,
                    RentabilidadAnioEnCurso = r5,
                    RentabilidadDesdeInicio = rid,
                    RentabilidadUltimos12Meses = ru12,
                },
                DatosFondos = new List<RentabilidadesFondosDatosDto>
                    {
                        new RentabilidadesFondosDatosDto
                        {
                            // The three rows differ in ClaveValor only by the last digit and share
                            // one CuentaFondos. That CuentaFondos is not the string in
                            // DatosCuenta, so ClaveValor is the field that identifies a row.
                            ClaveValor = "0123456789121",
                            NombreFondo = "BOLSA DEMO1",
                            CuentaFondos = "12345678",
                            Rentabilidad3Anios = r3,
                            Rentabilidad5Anios = r51,
                            RentabilidadAnioEnCurso = ry1,
                            RentabilidadDesdeInicio = rfd,
                            RentabilidadUltimos12Meses = ru121,
                        },
                        new RentabilidadesFondosDatosDto
                        {
                            ClaveValor = "0123456789122",
                            NombreFondo = "BOLSA DEMO2",
                            CuentaFondos = "12345678",
                            Rentabilidad3Anios = r3,
                            Rentabilidad5Anios = r5,
                            RentabilidadAnioEnCurso = ry2,
                            RentabilidadDesdeInicio = rfd2,
                            RentabilidadUltimos12Meses = ru122,
                        },
                        new RentabilidadesFondosDatosDto
                        {
                            ClaveValor = "0123456789123",
                            NombreFondo = "BOLSA DEMO3",
                            CuentaFondos = "12345678",
                            Rentabilidad3Anios = r3,
                            Rentabilidad5Anios = r52,
                            RentabilidadAnioEnCurso = ry3,
                            RentabilidadDesdeInicio = rfd,
                            RentabilidadUltimos12Meses = ru123,
                        }
                    },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a list of twelve external-fund entries, with VerMas fixed at false.
        /// </summary>
        public async Task<GetFondosExternosResponse> GetFondosExternos([Query] GetFondosExternosRequest request)
        {
            // Several entries share CodigoCNMV, NifFondo and gestora data. Some denominations
            // differ only by trailing spaces; for example, the fourth is the first plus one space.
            // Only CodigoIsin and NombreGestora are unique per entry, so names should be trimmed
            // before being compared or grouped.
            GetFondosExternosResponse response = new GetFondosExternosResponse
            {
                FondosExternos = new List<FondoExternoDto>
                    {
                        new FondoExternoDto
                        {
                            // In this list Tipo and DescripcionTipo always pair the same way: "1"
                            // with FIM, "4" with SICAV and "8" with FCP. The FCP entries leave
                            // NifFondo, CodigoCNMVGestora, NifGestora and Entidad as empty strings
                            // rather than null. Domicilio and Plaza are empty strings in every
                            // entry.
                            CodigoIsin = "ES0156304000",
                            CodigoCNMV = "4720",
                            NifFondo = "V66247677",
                            Denominacion = "1 DEMO PATRIMONIOS, FI",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0029",
                            NifGestora = "A58037508",
                            NombreGestora = "Fondo Externo DEMO 1",
                            Tipo = "1",
                            DescripcionTipo = "FIM",
                            Entidad = "0036",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0109658031",
                            CodigoCNMV = "3642",
                            NifFondo = "A85865012",
                            Denominacion = "19.40 INVERSIONS SICAV, S.A.",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0043",
                            NifGestora = "A78292661",
                            NombreGestora = "Fondo Externo DEMO 2",
                            Tipo = "4",
                            DescripcionTipo = "SICAV",
                            Entidad = "0083",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "LU0082941609",
                            CodigoCNMV = "0145",
                            NifFondo = "",
                            Denominacion = "(EUR) 95%",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "",
                            NifGestora = "",
                            NombreGestora = "Fondo Externo DEMO 3",
                            Tipo = "8",
                            DescripcionTipo = "FCP",
                            Entidad = "",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0156304001",
                            CodigoCNMV = "4720",
                            NifFondo = "V66247677",
                            Denominacion = "1 DEMO PATRIMONIOS, FI ",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0029",
                            NifGestora = "A58037508",
                            NombreGestora = "Fondo Externo DEMO 4",
                            Tipo = "1",
                            DescripcionTipo = "FIM",
                            Entidad = "0036",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "LU0082941602",
                            CodigoCNMV = "0145",
                            NifFondo = "",
                            Denominacion = "(EUR) 95%    ",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "",
                            NifGestora = "",
                            NombreGestora = "Fondo Externo DEMO 5",
                            Tipo = "8",
                            DescripcionTipo = "FCP",
                            Entidad = "",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0157076033",
                            CodigoCNMV = "1355",
                            NifFondo = "A82675968",
                            Denominacion = "2.8 INVESTMENT, SICAV, S.A.",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0060",
                            NifGestora = "A78400496",
                            NombreGestora = "Fondo Externo DEMO 6",
                            Tipo = "4",
                            DescripcionTipo = "SICAV",
                            Entidad = "0036",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0156304003",
                            CodigoCNMV = "4720",
                            NifFondo = "V66247677",
                            Denominacion = "1 DEMO PATRIMONIOS, FI",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0029",
                            NifGestora = "A58037508",
                            NombreGestora = "Fondo Externo DEMO 7",
                            Tipo = "1",
                            DescripcionTipo = "FIM",
                            Entidad = "0036",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0109658035",
                            CodigoCNMV = "3642",
                            NifFondo = "A85865012",
                            Denominacion = "19.40 INVERSIONS SICAV, S.A.",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0043",
                            NifGestora = "A78292661",
                            NombreGestora = "Fondo Externo DEMO 8",
                            Tipo = "4",
                            DescripcionTipo = "SICAV",
                            Entidad = "0083",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "LU0082941610",
                            CodigoCNMV = "0145",
                            NifFondo = "",
                            Denominacion = "(EUR) 95%",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "",
                            NifGestora = "",
                            NombreGestora = "Fondo Externo DEMO 9",
                            Tipo = "8",
                            DescripcionTipo = "FCP",
                            Entidad = "",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0156304456",
                            CodigoCNMV = "4720",
                            NifFondo = "V66247677",
                            Denominacion = "1 DEMO PATRIMONIOS, FI ",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0029",
                            NifGestora = "A58037508",
                            NombreGestora = "Fondo Externo DEMO 10",
                            Tipo = "1",
                            DescripcionTipo = "FIM",
                            Entidad = "0036",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "LU0082941986",
                            CodigoCNMV = "0145",
                            NifFondo = "",
                            Denominacion = "(EUR) 95%    ",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "",
                            NifGestora = "",
                            NombreGestora = "Fondo Externo DEMO 11",
                            Tipo = "8",
                            DescripcionTipo = "FCP",
                            Entidad = "",
                        },
                        new FondoExternoDto
                        {
                            CodigoIsin = "ES0157076167",
                            CodigoCNMV = "1355",
                            NifFondo = "A82675990",
                            Denominacion = "2.8 INVESTMENT, SICAV, S.A.",
                            Domicilio = "",
                            Plaza = "",
                            CodigoCNMVGestora = "0060",
                            NifGestora = "A78400496",
                            NombreGestora = "Fondo Externo DEMO 12",
                            Tipo = "4",
                            DescripcionTipo = "SICAV",
                            Entidad = "0036",
                        },
                    }
                    ,
                VerMas = false,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one group of four share subclasses of the same fund, ordered by rising minimum
        /// amount.
        /// </summary>
        public async Task<GetFondosSubclasesResponse> GetFondosSubclases([AliasAs("claveValor")] string claveValor)
        {
            // Minimum amounts rise from the first entry to the last: 300, 60000, 150000 and
            // 600000. An amount of 100000, for example, reaches the minimums of the first two
            // entries only.
            int ims = 300;
            int imc = 60000;
            int imb = 150000;
            int ima = 600000;
            // All four entries take their ClaveValor from c, so they share one key and differ only
            // by ImporteMinimo and NombreAbreviado.
            string c = "0000000000";

            GetFondosSubclasesResponse response = new GetFondosSubclasesResponse
            {
                FondosControlSubclases = new List<FondosControlSubclase> {
                    new FondosControlSubclase
                    {
                        // FondosControlSubclases holds a single group, and that group's Fondos
                        // list carries the subclasses.
                        Fondos = new List<FondoControlSubclase>
                        {
                            new FondoControlSubclase
                            {
                                ClaveValor = c,
                                ImporteMinimo = ims,
                                NombreAbreviado = "Iberplus D"
                            },
                            new FondoControlSubclase
                            {
                                ClaveValor = c,
                                ImporteMinimo = imc,
                                NombreAbreviado = "Iberplus C"
                            },
                            new FondoControlSubclase{
                                ClaveValor = c,
                                ImporteMinimo = imb,
                                NombreAbreviado = "Iberplus B"
                            },
                            new FondoControlSubclase
                            {
                                ClaveValor = c,
                                ImporteMinimo = ima,
                                NombreAbreviado = "Iberplus A"
                            }
                        }
                    }
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns descriptive data for one fund. Every value is fixed except CnmvFechaInscripcion.
        /// </summary>
        public async Task<GetInformacionFondoResponse> GetInformacionFondo([AliasAs("idCuentaFondo")] string idCuentaFondo, [AliasAs("codigoIsin")] string codigoIsin)
        {
            // im is the count paired with the unit string in PlazoMinimoInversionUnidad, giving a
            // minimum term of 4 in that unit. The number and the unit are separate fields, so a
            // change to the term must update both.
            int im = 4;

            // The sector names and shares repeat those of the chart method above, but this is a
            // separate list, and its third and fourth entries point to a different icon file.
            // Editing one list does not change the other. CnmvFechaInscripcion takes DateTime.Now,
            // so it is the local clock at each call and differs between calls.
            GetInformacionFondoResponse response = new GetInformacionFondoResponse
            {
                Sectores = new List<SectorFondo>
                    {
                        new SectorFondo(){ Nombre = "TECNOLOGÍA", NombreArchivo = "icon_fondos_sector_tecnologia", Porcentaje = 20.45M },
                        new SectorFondo(){ Nombre = "FINANCIERO", NombreArchivo = "icon_fondos_sector_comercio_exterior", Porcentaje = 14.45M },
                        new SectorFondo(){ Nombre = "CONSUMO DISCRECIONAL", NombreArchivo = "icon_fondos_sector_comercio_exterior", Porcentaje = 12.67M },
                        new SectorFondo(){ Nombre = "SERVICIOS DE COMUNICACION", NombreArchivo = "icon_fondos_sector_comercio_exterior", Porcentaje = 11.91M },
                        new SectorFondo(){ Nombre = "SANIDAD", NombreArchivo = "icon_fondos_sector_farmacia", Porcentaje = 11.53M },
                    },
                CnmvNivelRiesgo = 2,
                PlazoMinimoInversionMedida = im,
                PlazoMinimoInversionUnidad =  "AÑOS",
                Gestora = "Gestora demo",
                Depositario = "Depositario demo",
                CnmvFechaInscripcion = DateTime.Now,
                CnmvNumero = 9,
                MorningStarRating = 4,
                Patrimonio = "Patrimonio demo",
                InversionMinima = "Minima demo",
                InversionMinimaMantener = "minima mantener demo",
                LiquidezReembolso = "liquidez demo",
                MorningStarSostenibilidad = 2,
                ComisionGestion = "Comision gestion demo",
                ComisionDepositaria = "Comision depositaria demo"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Starts cancelling a fund purchase. It copies the request's operation id into both
        /// IdOperacion and IdOperacionAnulacion, sets Error to false and leaves Mensaje empty.
        /// </summary>
        public async Task<IniciarAnulacionCompraFondoResponse> IniciarAnulacionCompraFondo([Body] IniciarAnulacionCompraFondoRequest request)
        {
            // request.IdOperacion is read while the object is built, so a null request throws
            // NullReferenceException before PreExecute is reached. The two ids come from the same
            // ToString call on the same value, so their text is always equal.
            IniciarAnulacionCompraFondoResponse response = new IniciarAnulacionCompraFondoResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false,
                IdOperacion = request.IdOperacion.ToString(),
                IdOperacionAnulacion = request.IdOperacion.ToString()
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Starts cancelling an external fund transfer. Only IdOperacion is set from the request,
        /// whereas the other two cancellation methods also fill IdOperacionAnulacion.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExternoFondo([Body] IniciarAnulacionTraspasoExternoFondoRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false,
                IdOperacion = request.IdOperacion.ToString()
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        
        /// <summary>
        /// Has the same shape as the purchase cancellation: both ids carry the text of
        /// request.IdOperacion, UrlFirma is fixed and Error is false.
        /// </summary>
        public async Task<IniciarAnulacionTraspasoFondoResponse> IniciarAnulacionTraspasoFondo([Body] IniciarAnulacionTraspasoFondoRequest request)
        {
            IniciarAnulacionTraspasoFondoResponse response = new IniciarAnulacionTraspasoFondoResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false,
                IdOperacion = request.IdOperacion.ToString(),
                IdOperacionAnulacion = request.IdOperacion.ToString()
            };

            // As in the other eight methods, PreExecute runs after construction, so none of the
            // response's values depend on anything it does.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
