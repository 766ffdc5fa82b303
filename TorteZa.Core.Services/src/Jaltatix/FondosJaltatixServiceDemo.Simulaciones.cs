/*
 * Stands in for the fund service with canned, in-memory answers and makes no remote calls. Every
 * method follows the same pattern: it builds a fully populated response object, awaits the
 * inherited PreExecute, and then hands the object back through Task.FromResult. Request arguments
 * are mostly ignored. Only the three simulations with a request body read one value from it, the
 * Importe, and copy it into the result. Dates are taken from DateTime.Now on every call, so they
 * always sit relative to the moment of the request. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
{
    /// <summary>
    /// Ignores the account identifier and returns a freshly constructed response whose properties
    /// keep their default values. Callers therefore see an empty position rather than null.
    /// </summary>
    public async Task<GetPosicionCuentaPlanesSistematicosResponse> ObtenerPosicionCuentaPlanesSistematicos(string cuentaFondo)
    {
        var response = new GetPosicionCuentaPlanesSistematicosResponse();
        // The response is built before PreExecute is awaited, so if PreExecute throws, the built
        // object is simply discarded and the exception reaches the caller. The same order holds in
        // every method below.
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the same two fund positions for any account identifier. Both positions share one set
    /// of minimum amounts, declared once so the two entries cannot drift apart.
    /// </summary>
    public async Task<GetPosicionesCuentaFondoResponse> ObtenerPosicionesCuentaFondo(string idCuentaFondo)
    {
        // The minimums rise in this order: redemption 1000, initial subscription 1100,
        // subscription 1200, minimum to keep 1400. Note that ImporteMinimoReembolso takes the
        // value named for additional amounts.
        const decimal saldoMinimoAdicional = 1000;
        const decimal saldoMinimoSuscripcion = 1200;
        const decimal saldoMinimoSuscripcionInicial = 1100;
        const decimal saldoMinimoMantener = 1400;

        var response = new GetPosicionesCuentaFondoResponse()
        {
            Fondos = new List<PosicionCuentaFondoDto>()
            {
                new()
                {
                    // The two positions differ in balance, horizon, recurring cost percentage,
                    // sustainability, volatility flag and online contractability. They share the
                    // same name, risk level, pending investment and net asset value. With a Saldo
                    // of 1500, the first fund sits 100 above the 1400 minimum to keep; the second,
                    // at 15500, sits 14100 above it. The second also has ContratableOnline set to
                    // false, which makes it the case to use for a fund that cannot be contracted
                    // online.
                    CodigoISIN = "ES0147642039",
                    CodigoValor = "012345678",
                    DescripcionFamilia = "FONDO DE RENTA VARIABLE",
                    EsFondoInternacional = false,
                    EsGestoraTalvotix = true,
                    Familia = "2",
                    FechaComentario = DateTime.Now,
                    FechaSaldoPatrimonial = DateTime.Now,
                    ImporteMinimoReembolso = saldoMinimoAdicional,
                    ImporteMinimoSuscripcion = saldoMinimoSuscripcion,
                    ImporteMinimoSuscripcionInicial = saldoMinimoSuscripcionInicial,
                    InversionPendiente = 100,
                    MovimientosPendiente = new List<MovimientoPendientePosicionCuentaFondoDto>(),
                    NivelRiesgo = 3,
                    Nombre = "Fondo Demo 1",
                    NombreAbreviado = "",
                    PermiteCompra = true,
                    PermiteTraspaso = true,
                    PermiteVenta = true,
                    Saldo = 1500,
                    SaldoMinimoMantener = saldoMinimoMantener,
                    SaldoParticipaciones = 13000,
                    TieneComentarioGestor = false,
                    TipoFondo = "",
                    ValorLiquidativo = 1600,
                    HorizonteTemporal = 22M,
                    PorcentajeCostesRecurrentes = 9.5M,
                    Sostenible = false,
                    VolatilidadInferior3Anios = false,
                    ContratableOnline = true
                },
                new()
                {
                    CodigoISIN = "ES0156789811",
                    CodigoValor = "087654321",
                    DescripcionFamilia = "FONDO DE RENTA FIJA",
                    EsFondoInternacional = false,
                    EsGestoraTalvotix = true,
                    Familia = "2",
                    FechaComentario = DateTime.Now,
                    FechaSaldoPatrimonial = DateTime.Now,
                    ImporteMinimoReembolso = saldoMinimoAdicional,
                    ImporteMinimoSuscripcion = saldoMinimoSuscripcion,
                    ImporteMinimoSuscripcionInicial = saldoMinimoSuscripcionInicial,
                    InversionPendiente = 100,
                    MovimientosPendiente = new List<MovimientoPendientePosicionCuentaFondoDto>(),
                    NivelRiesgo = 3,
                    Nombre = "Fondo Demo 1",
                    NombreAbreviado = "",
                    PermiteCompra = true,
                    PermiteTraspaso = true,
                    PermiteVenta = true,
                    Saldo = 15500,
                    SaldoMinimoMantener = saldoMinimoMantener,
                    SaldoParticipaciones = 13000,
                    TieneComentarioGestor = false,
                    TipoFondo = "",
                    ValorLiquidativo = 1600,
                    HorizonteTemporal = 12,
                    VolatilidadInferior3Anios = true,
                    Sostenible = true,
                    PorcentajeCostesRecurrentes = 10,
                    ContratableOnline = false
                }
            }
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Ignores idOperacion, so any identifier, including the one returned by the simulations,
    /// yields the same document.
    /// </summary>
    public async Task<ObtenerPrecontratoCompraFondoResponse> ObtenerPrecontratoCompraFondo(Guid idOperacion)
    {
        // Convert.FromBase64String decodes the shared constant on each call into a new byte array,
        // so every caller gets its own copy. An invalid Base64 string would throw FormatException
        // here, before PreExecute runs. Only the file name differs between the three precontract
        // methods.
        var response = new ObtenerPrecontratoCompraFondoResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DEMO_PrecontratoCompraFondo.pdf"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The Refit AliasAs and Body attributes in this class only shape HTTP mapping for generated
    /// clients. They have no effect when these methods are called directly. Like the other
    /// precontract methods, this one ignores the identifier.
    /// </summary>
    public async Task<ObtenerPrecontratoTraspasoExternoFondoResponse> ObtenerPrecontratoTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new ObtenerPrecontratoTraspasoExternoFondoResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DEMO_PrecontratoTraspasoExternoFondo.pdf"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerPrecontratoTraspasoFondoResponse> ObtenerPrecontratoTraspasoFondo(Guid idOperacion)
    {
        var response = new ObtenerPrecontratoTraspasoFondoResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DEMO_PrecontratoTraspasoFondo.pdf"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns fixed totals for any account: a balance of 100, a patrimonial balance of 300,
    /// pending movements of 20, and a portfolio return of 2.5, all in euros.
    /// </summary>
    public async Task<GetSumatoriosCuentaFondoResponse> ObtenerSumatoriosCuentaFondo(string idCuentaFondo)
    {
        var response = new GetSumatoriosCuentaFondoResponse()
        {
            Saldo = 100M,
            SaldoPatrimonial = 300M,
            MovimientosPendientes = 20M,
            RentabilidadCartera = 2.5M,
            SimboloMoneda = "€"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Ignores both the account and the fund name and returns exactly the same figures as the
    /// account-level totals. Per-fund and per-account summaries therefore always match in this
    /// demo.
    /// </summary>
    public async Task<GetSumatoriosFondoResponse> ObtenerSumatoriosFondo(string idCuentaFondo, string nombreFondo)
    {
        var response = new GetSumatoriosFondoResponse()
        {
            Saldo = 100M,
            SaldoPatrimonial = 300M,
            MovimientosPendientes = 20M,
            RentabilidadCartera = 2.5M,
            SimboloMoneda = "€",
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Ignores the request entirely. The units (12), the commission (1) and the dates are fixed
    /// whatever amount or fund is asked for.
    /// </summary>
    public async Task<SimularCompraFondoResponse> SimularCompraFondos([Body] SimularCompraFondoRequest request)
    {
        // IdOperacion comes from the parameterless Guid constructor, so every simulation returns
        // the same identifier, Guid.Empty. The precontract methods accept any identifier, so the
        // usual simulate-then-fetch-document flow still completes. FechaOperacionGestora is one
        // day after FechaLiquidacion, apart from the few ticks between the two DateTime.Now reads.
        // AvisoMifid holds empty lists rather than null, so consumers can enumerate them without
        // null checks.
        var response = new SimularCompraFondoResponse
        {
            DocumentosExtraFondo = new List<DocumentoFondoDto>
            {
                new()
                {
                    // Of these six documents, only the half-year report sets
                    // RequiereAceptacionCliente. It is therefore the single entry that exercises
                    // the client-acceptance path. The last two entries point to the same URL.
                    Nombre = "Folleto Completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                },
                new()
                {
                    Nombre = "Datos Fundamentales para el inversor (DFI)",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                },
                new()
                {
                    Nombre = "Memoria",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf",
                    RequiereAceptacionCliente = true
                },
                new()
                {
                    Nombre = "Informe Anual",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                },
                new()
                {
                    Nombre = "Ficha",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                }
            },
            Error = false,
            FechaLiquidacion = DateTime.Now,
            FechaOperacionGestora = DateTime.Now.AddDays(1),
            IdOperacion = new Guid(),
            InfoError = null,
            ParticipacionesSimulacion = 12,
            RequiereDocumentoCuentasGlobales = false,
            RequierePrecontractual = true,
            UrlDocumentoCuentasGlobales = "",
            ValidacionDocumentoExcepcion = false,
            ComisionSimulacion = 1,
            AvisoMifid = new AvisoMifidDto
            {
                Parrafos = new List<string>(),
                TextosManuscritos = new List<string>(),
                Titulo = "",
            },
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Copies request.Importe into the response, so a null request throws NullReferenceException
    /// while the object is being built, before PreExecute is awaited. Apart from the amount, the
    /// result is fixed, with the same six destination documents and the same MiFID placeholder as
    /// the purchase simulation.
    /// </summary>
    public async Task<SimularTraspasoExternoFondoResponse> SimularTraspasoExternoFondo([Body] SimularTraspasoExternoFondoRequest request)
    {
        var response = new SimularTraspasoExternoFondoResponse
        {
            DocumentosExtraFondoDestino = new List<DocumentoFondoDto>
            {
                new()
                {
                    Nombre = "Folleto Completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                },
                new()
                {
                    Nombre = "Datos Fundamentales para el inversor (DFI)",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                },
                new()
                {
                    Nombre = "Memoria",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf",
                    RequiereAceptacionCliente = true
                },
                new()
                {
                    Nombre = "Informe Anual",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                },
                new()
                {
                    Nombre = "Ficha",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                }
            },
            Error = false,
            Importe = request.Importe,
            IdOperacion = new Guid(),
            InfoError = null,
            RequiereDocumentoCuentasGlobales = false,
            RequierePrecontractual = true,
            UrlDocumentoCuentasGlobales = "",
            ValidacionDocumentoExcepcion = false,
            AvisoMifid = new AvisoMifidDto
            {
                Parrafos = new List<string>(),
                TextosManuscritos = new List<string>(),
                Titulo = "",
            },
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the richest response in the file. It carries six destination documents, nine origin
    /// documents, and separate simulated results for the origin and destination sides. Importe is
    /// echoed from the request, so a null request fails here just as in the external transfer.
    /// </summary>
    public async Task<SimularTraspasoFondoResponse> SimularTraspasoFondo([Body] SimularTraspasoFondoRequest request)
    {
        var response = new SimularTraspasoFondoResponse
        {
            DocumentosExtraFondoDestino = new List<DocumentoFondoDto>
            {
                new()
                {
                    // The destination document list mirrors the one used for purchases and
                    // external transfers. Only the half-year report requires client acceptance.
                    Nombre = "Folleto Completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                },
                new()
                {
                    Nombre = "Datos Fundamentales para el inversor (DFI)",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                },
                new()
                {
                    Nombre = "Memoria",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf",
                    RequiereAceptacionCliente = true
                },
                new()
                {
                    Nombre = "Informe Anual",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                },
                new()
                {
                    Nombre = "Ficha",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                }
            },
            Error = false,
            Importe = request.Importe,
            IdOperacion = new Guid(),
            InfoError = null,
            RequiereDocumentoCuentasGlobales = false,
            RequierePrecontractual = true,
            UrlDocumentoCuentasGlobales = "",
            ValidacionDocumentoExcepcion = false,
            AvisoMifid = new AvisoMifidDto
            {
                Parrafos = new List<string>(),
                TextosManuscritos = new List<string>(),
                Titulo = "",
            },
            DocumentosExtraFondoOrigen = new List<DocumentoFondoDto>()
            {
                new()
                {
                    // The origin fund's list uses a different, longer set of document names, and
                    // none of its entries requires acceptance.
                    Nombre = "DFI o Folleto informativo simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                },
                new()
                {
                    Nombre = "Folleto informativo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                },
                new()
                {
                    Nombre = "Informe Trimestral simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                },
                new()
                {
                    Nombre = "Informe Trimestral completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TC.pdf"
                },
                new()
                {
                    Nombre = "Memoria",
                    Url = "http://media.fondos.example/fondos/ES0146942034_ME.pdf"
                },
                new()
                {
                    Nombre = "Seguimiento Mensual",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FI.pdf"
                },
                new()
                {
                    Nombre = "Informe de Evolucion (Revista de fondos)",
                    Url = "http://media.fondos.example/fondos/revista.pdf"
                }
            },
            SimulacionDestino = new DatosSimulacionTraspasoResponse
            {
                Comision = 3,
                FechaLiquidacion = DateTime.Now.AddDays(1),
                FechaOperacionGestora = DateTime.Now.AddDays(2),
                Participaciones = 13
            },
            SimulacionOrigen = new DatosSimulacionTraspasoResponse
            {
                Comision = 4,
                FechaLiquidacion = DateTime.Now.AddDays(3),
                FechaOperacionGestora = DateTime.Now.AddDays(4),
                Participaciones = 12
            }
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Echoes request.Importe and otherwise returns fixed values: commission 1, withholdings 2, 12
    /// units and a manager operation date one day ahead. A null request throws while the response
    /// is being built. FechaLiquidacion is not set here, so it keeps its type's default value.
    /// </summary>
    public async Task<SimularVentaFondoResponse> SimularVentaFondo([Body] SimularVentaFondoRequest request)
    {
        var response = new SimularVentaFondoResponse
        {
            ComisionSimulacion = 1,
            DocumentosExtraFondo = new List<DocumentoFondoDto>()
            {
                new()
                {
                    // These are the same nine document entries used as origin documents in the
                    // internal transfer simulation. None of them requires client acceptance.
                    Nombre = "DFI o Folleto informativo simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                },
                new()
                {
                    Nombre = "Folleto informativo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                },
                new()
                {
                    Nombre = "Informe Semestral completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                },
                new()
                {
                    Nombre = "Informe Trimestral simplificado",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                },
                new()
                {
                    Nombre = "Informe Trimestral completo",
                    Url = "http://media.fondos.example/fondos/ES0146942034_TC.pdf"
                },
                new()
                {
                    Nombre = "Memoria",
                    Url = "http://media.fondos.example/fondos/ES0146942034_ME.pdf"
                },
                new()
                {
                    Nombre = "Seguimiento Mensual",
                    Url = "http://media.fondos.example/fondos/ES0146942034_FI.pdf"
                },
                new()
                {
                    Nombre = "Informe de Evolucion (Revista de fondos)",
                    Url = "http://media.fondos.example/fondos/revista.pdf"
                }
            },
            Error = false,
            RetencionesSimulacion = 2,
            FechaOperacionGestora = DateTime.Now.AddDays(1),
            IdOperacion = new Guid(),
            InfoError = null,
            ParticipacionesSimulacion = 12,
            CodigoIsin = "ES0147642038",
            Importe = request.Importe,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
