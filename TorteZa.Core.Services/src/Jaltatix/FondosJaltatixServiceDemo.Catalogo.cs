/*
 * Fills a GetFondosResponse entirely from literal values and returns it as the result of
 * ObtenerFondos, with no remote call. The catalog has four FondoFamiliasDto groups holding seven
 * Fondo records. Each record carries general data, historic and current returns, redemption-fee
 * tiers and a set of flags. Control runs straight through: the whole object graph is built first,
 * then the inherited PreExecute is awaited, and only then is the response handed back. No state is
 * shared between calls, because every call allocates a new response and new lists. The five
 * horizon constants and the one redemption constant at the top are the only named values; every
 * other field is an inline literal.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// This is a demo implementation of IFondosJaltatixService. It takes the shared pre-step from
    /// BaseServiceDemo and answers from hard-coded data instead of a remote call.
    /// </summary>
    public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
    {
        /// <summary>
        /// Refit's [Query] attribute here only matches the contract signature. A direct call on
        /// this class passes the GetFondosRequest object straight in. The returned task completes
        /// with the same seven-fund catalog for any argument, null included.
        /// </summary>
        public async Task<GetFondosResponse> ObtenerFondos([Query] GetFondosRequest request)
        {

            // These constants feed each fund's HorizonteTemporal. horizonteTemporal1 (365) is
            // shared by three funds: the first fund and the sixth and seventh in list order. Each
            // of the other four constants sets exactly one fund, so editing this value changes
            // three funds at once.
            const int horizonteTemporal1 = 365;
            // horizonteTemporal2 (180) is used only by the second fund, which is also the one
            // carrying the flat redemption commission below.
            const int horizonteTemporal2 = 180;
            // horizonteTemporal3 (1460) is the largest of the five horizons and goes only to the
            // third fund.
            const int horizonteTemporal3 = 1460;
            // horizonteTemporal4 (720) is used only by the fourth fund of the first group.
            const int horizonteTemporal4 = 720;
            // horizonteTemporal5 (545) is used only by the single fund in the first "FONDOS DE
            // RENTA FIJA" group.
            const int horizonteTemporal5 = 545;
            // comisionReembolso2 is assigned to ComisionReembolso of the second fund only. The
            // other six funds leave that field null, so any code reading it from this catalog
            // meets both a value and null.
            const decimal comisionReembolso2 = 2M;

            // A fresh response and fresh lists are created on every call, and nothing is cached in
            // fields. A caller that sorts, filters or edits the returned lists therefore does not
            // change what the next call returns.
            GetFondosResponse response = new GetFondosResponse();

            // The list order here is the order the families reach the caller: the monetary and
            // short-term fixed-income group first, then two separate groups both labelled "FONDOS
            // DE RENTA FIJA", then international equity. The two same-label groups are distinct
            // entries of one fund each. Code that groups or keys by the Familia text would fold
            // them into one group of two funds.
            response.FondosFamilias = new List<FondoFamiliasDto>()
            {
                new FondoFamiliasDto
                {
                    // The group label is a literal set on its own. Nothing here derives it from,
                    // or checks it against, the Familia or DescripcionFamilia strings on the funds
                    // it contains.
                    Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                    FondoValores = new List<Fondo>
                    {
                        new Fondo
                        {
                            // The four funds in this group share Nombre, FechaCotizacion,
                            // ValorLiquidativo, Volatilidad 7.83 and NivelRiesgo "4". Only
                            // ClaveValor and CodigoISIN tell them apart, and both are distinct
                            // across all seven funds in the catalog. They differ otherwise in
                            // minimum subscription (1000, 500, 1500, 100), horizon, IndicadorAsg,
                            // recurring costs and the Sostenible, VolatilidadInferior3Anios and
                            // ContratableOnline flags.
                            ClaveValor = "0356895132",
                            CodificacionFamiliaCatalogo = "22",
                            CodigoISIN = "ES0146942034",
                            ComisionCustodia = 0M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020,9,22),
                                ImporteMinimoSuscripcion = 1000M,
                                ValorLiquidativo = 0.7062811M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            FechaCambioPoliticaInversion = new System.DateTime(2006, 7, 14),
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
                                Fecha = new System.DateTime(2006,7,14),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // The first fund's tiers are (99999 days, 0%) followed by (0
                                    // days, 0%). Six of the seven funds open their tier list with
                                    // this same 99999/0 entry; the second fund is the only one
                                    // without it. Because every list is a literal, tier count and
                                    // order vary per fund rather than following one shape.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                }
                            },
                            Volatilidad = 7.83M,
                            HorizonteTemporal = horizonteTemporal1,
                            IndicadorAsg = null,
                            PorcentajeCostesRecurrentes = 0.1398M,
                            Sostenible = false,
                            VolatilidadInferior3Anios = true,
                            ContratableOnline = true
                        },
                        new Fondo
                        {
                            ClaveValor = "0356895133",
                            CodificacionFamiliaCatalogo = "22",
                            CodigoISIN = "ES0146942035",
                            ComisionCustodia = 0M,
                            ComisionReembolso = comisionReembolso2,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020,9,22),
                                ImporteMinimoSuscripcion = 500M,
                                ValorLiquidativo = 0.7062811M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            FechaCambioPoliticaInversion = new System.DateTime(2006, 7, 14),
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
                                Fecha = new System.DateTime(2006,7,14),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // The second fund is the only one whose tiers charge from the
                                    // first entry: 5% up to 30 days, then 10% up to 60 days,
                                    // listed in ascending day order. Its flat ComisionReembolso of
                                    // 2 matches neither tier, so a view built on the flat field
                                    // shows a different figure from one built on the tiers. It is
                                    // also one of two funds with ContratableOnline false.
                                    DiasMaximoCobrarComision = 30,
                                    PorcentajeComision = 5M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 60,
                                    PorcentajeComision = 10M
                                }
                            },
                            Volatilidad = 7.83M,
                            HorizonteTemporal = horizonteTemporal2,
                            IndicadorAsg = "N",
                            PorcentajeCostesRecurrentes = 2.1M,
                            Sostenible = false,
                            VolatilidadInferior3Anios = false,
                            ContratableOnline = false
                        },
                        new Fondo
                        {
                            ClaveValor = "0356895134",
                            CodificacionFamiliaCatalogo = "22",
                            CodigoISIN = "ES0146942036",
                            ComisionCustodia = 0M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020, 9, 22),
                                ImporteMinimoSuscripcion = 1500M,
                                ValorLiquidativo = 0.7062811M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            FechaCambioPoliticaInversion = new System.DateTime(2006, 7, 14),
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
                                Fecha = new System.DateTime(2006, 7, 14),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // All seven funds leave every DatosHistoricos rate null. In
                                    // DatosRentabilidadActual they set only Rentabilidad1Mes and
                                    // Rentabilidad3Meses, both to 0.0, so any returns view fed by
                                    // this catalog has nulls to handle for every fund. The third
                                    // fund is the only one in its group with both Sostenible and
                                    // VolatilidadInferior3Anios set to true.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                }
                            },
                            Volatilidad = 7.83M,
                            HorizonteTemporal = horizonteTemporal3,
                            IndicadorAsg = null,
                            PorcentajeCostesRecurrentes = 1.286M,
                            Sostenible = true,
                            VolatilidadInferior3Anios = true,
                            ContratableOnline = true
                        },
                        new Fondo
                        {
                            ClaveValor = "0356895135",
                            CodificacionFamiliaCatalogo = "22",
                            CodigoISIN = "ES0146942037",
                            ComisionCustodia = 0M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020,9,22),
                                ImporteMinimoSuscripcion = 100M,
                                ValorLiquidativo = 0.7062811M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            FechaCambioPoliticaInversion = new System.DateTime(2006, 7, 14),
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
                                Fecha = new System.DateTime(2006, 7, 14),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // The fourth fund has the lowest minimum subscription in its
                                    // group (100). It has the highest PorcentajeCostesRecurrentes
                                    // in the whole catalog (2.398). It pairs IndicadorAsg "N" with
                                    // Sostenible true, a combination that appears again only on
                                    // the sixth fund.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                }
                            },
                            Volatilidad = 7.83M,
                            HorizonteTemporal = horizonteTemporal4,
                            IndicadorAsg = "N",
                            PorcentajeCostesRecurrentes = 2.398M,
                            Sostenible = true,
                            VolatilidadInferior3Anios = false,
                            ContratableOnline = true
                        },
                    }
                }
                ,
                new FondoFamiliasDto
                {
                    Familia = "FONDOS DE RENTA FIJA",
                    FondoValores = new List<Fondo>
                    {
                        new Fondo
                        {
                            // The fifth fund differs from the first group in
                            // CodificacionFamiliaCatalogo "23", ValorLiquidativo, an earlier
                            // quotation date, its own policy-change date and a lower Volatilidad
                            // of 2.15. In every fund, TooltipInformacion.Fecha holds the same
                            // value as FechaCambioPoliticaInversion, null included. Editing one
                            // without the other breaks that match.
                            ClaveValor = "0356892631",
                            CodificacionFamiliaCatalogo = "23",
                            CodigoISIN = "ES0147105037",
                            ComisionCustodia = 0M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020,6,25),
                                ImporteMinimoSuscripcion = 1200M,
                                ValorLiquidativo = 0.7427771M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS DE RENTA FIJA",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS MONETARIOS Y R.FIJA C-P",
                            FechaCambioPoliticaInversion = new System.DateTime(2006, 7, 20),
                            FechaDesdeExencionDeComisionReembolso = null,
                            FechaDesdeExencionDeComisionSuscripcion = null,
                            FechaHastaExencionDeComisionReembolso = null,
                            FechaHastaExencionDeComisionSuscripcion = null,
                            NivelRiesgo = "4",
                            Nombre = "talvoTix Highyield",
                            NombreFondoCatalogo = "",
                            TipoFondo = "2",
                            TipoGestora = "0",
                            TooltipInformacion = new PoliticaInversion
                            {
                                Fecha = new System.DateTime(2006,7,20),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // This list has three tiers in non-ascending day order: 99999
                                    // at 0%, then 29 days at 2%, then 180 days at 1%. The
                                    // percentage falls as the day limit grows. Code that picks a
                                    // tier for a holding period has to scan or sort the list
                                    // rather than assume ascending order.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 29,
                                    PorcentajeComision = 2M
                                },
                                new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 180,
                                    PorcentajeComision = 1M
                                }
                            },
                            Volatilidad = 2.15M,
                            HorizonteTemporal = horizonteTemporal5,
                            IndicadorAsg = null,
                            PorcentajeCostesRecurrentes = 0.9398M,
                            Sostenible = false,
                            VolatilidadInferior3Anios = true,
                            ContratableOnline = true
                        }
                    }
                },
                new FondoFamiliasDto
                {
                    Familia = "FONDOS DE RENTA FIJA",
                    FondoValores = new List<Fondo>
                    {
                        new Fondo
                        {
                            // This is the only fund with EsFondoTalvotix false, TipoGestora "3"
                            // and a null FechaCambioPoliticaInversion. Its tooltip has both a null
                            // Fecha and a null Informacion, so it exercises the empty-tooltip
                            // path.
                            ClaveValor = "0357300594",
                            CodificacionFamiliaCatalogo = "23",
                            CodigoISIN = "FR0010149120",
                            ComisionCustodia = 0M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2018,12,31),
                                ImporteMinimoSuscripcion = 50M,
                                ValorLiquidativo = 1764.48M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS DE RENTA FIJA",
                            EsFondoTalvotix = false,
                            Familia = "FONDOS DE RENTA FIJA",
                            FechaCambioPoliticaInversion = null,
                            FechaDesdeExencionDeComisionReembolso = null,
                            FechaDesdeExencionDeComisionSuscripcion = null,
                            FechaHastaExencionDeComisionReembolso = null,
                            FechaHastaExencionDeComisionSuscripcion = null,
                            NivelRiesgo = "2",
                            Nombre = "Carmignac Securite Acc Eur",
                            NombreFondoCatalogo = "",
                            TipoFondo = "2",
                            TipoGestora = "3",
                            TooltipInformacion = new PoliticaInversion
                            {
                                Fecha = null,
                                Informacion = null
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // Three tiers are listed, and the last two are identical (0
                                    // days, 0%). The duplicates are kept as separate items, so a
                                    // tier count reads 3 here although only two distinct entries
                                    // exist. The seventh fund repeats exactly this shape.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                 new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                },
                                  new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                }
                            },
                            Volatilidad = 1.01M,
                            HorizonteTemporal = horizonteTemporal1,
                            IndicadorAsg = "N",
                            PorcentajeCostesRecurrentes = 0.598M,
                            Sostenible = true,
                            VolatilidadInferior3Anios = false,
                            ContratableOnline = true
                        }
                    }
                },
                new FondoFamiliasDto
                {
                    Familia = "FONDOS DE RENTA VARIABLE INTERNACIONAL",
                    FondoValores = new List<Fondo>
                    {
                        new Fondo
                        {
                            // The seventh fund is the only one with a non-zero ComisionCustodia
                            // (0.25) and a Volatilidad of 0. It is also the only one with
                            // TipoFondo "5", NivelRiesgo "5" and a three-character
                            // CodificacionFamiliaCatalogo. It has the highest minimum subscription
                            // (3000) and the latest quotation date. With ContratableOnline false,
                            // it and the second fund are the two entries a filter on that flag
                            // would drop.
                            ClaveValor = "0356891144",
                            CodificacionFamiliaCatalogo = "242",
                            CodigoISIN = "ES0102563030",
                            ComisionCustodia = 0.25M,
                            ComisionReembolso = null,
                            ComisionSuscripcion = 0M,
                            DatosGenerales = new FondosDatosGenerales
                            {
                                FechaCotizacion = new System.DateTime(2020,10,1),
                                ImporteMinimoSuscripcion = 3000M,
                                ValorLiquidativo = 0.9750642M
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
                                Rentabilidad1Mes = 0.0M,
                                Rentabilidad3Meses = 0.0M,
                                RentabilidadActual = null,
                                RentabilidadTae3Anios = null,
                                RentabilidadTae5Anios = null,
                                TaeAnioActual = null,
                            },
                            DescripcionFamilia = "FONDOS DE RENTA VARIABLE",
                            EsFondoTalvotix = true,
                            Familia = "FONDOS DE RENTA FIJA",
                            FechaCambioPoliticaInversion = new System.DateTime(2017,6,16),
                            FechaDesdeExencionDeComisionReembolso = null,
                            FechaDesdeExencionDeComisionSuscripcion = null,
                            FechaHastaExencionDeComisionReembolso = null,
                            FechaHastaExencionDeComisionSuscripcion = null,
                            NivelRiesgo = "5",
                            Nombre = "Flexible Europa 50-80",
                            NombreFondoCatalogo = "",
                            TipoFondo = "5",
                            TipoGestora = "0",
                            TooltipInformacion = new PoliticaInversion
                            {
                                Fecha = new System.DateTime(2017,6,16),
                                Informacion = "Cambio de política de inversora: "
                            },
                            TramosComisionRembolso = new List<TramoComisionRembolso>
                            {
                                new TramoComisionRembolso
                                {
                                    // The seventh fund uses the same three-entry tier shape as the
                                    // sixth: the 99999/0 entry followed by two identical zero
                                    // entries.
                                    DiasMaximoCobrarComision = 99999,
                                    PorcentajeComision = 0M
                                },
                                 new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                },
                                  new TramoComisionRembolso
                                {
                                    DiasMaximoCobrarComision = 0,
                                    PorcentajeComision = 0M
                                }
                            },
                            Volatilidad = 0M,
                            HorizonteTemporal = horizonteTemporal1,
                            IndicadorAsg = null,
                            PorcentajeCostesRecurrentes = 0.1398M,
                            Sostenible = false,
                            VolatilidadInferior3Anios = false,
                            ContratableOnline = false
                        }
                    }
                }
            };

            // PreExecute is awaited only after the full catalog exists, and nothing in the
            // construction above depends on it. If it throws, the exception surfaces through this
            // method's task and the built response is discarded. If it never completes, neither
            // does the call.
            await PreExecute();
            // Task.FromResult wraps the already-built response in a completed task, so this await
            // yields the same object at once. The caller receives exactly the graph constructed
            // above.
            return await Task.FromResult(response);
        }
    }
}
