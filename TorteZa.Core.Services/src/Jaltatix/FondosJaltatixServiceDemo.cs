/*
 * Serves fixed demonstration data for the fund operations declared by IFondosJaltatixService, and
 * the code here makes no external call. Every method works in the same order: it builds a response
 * object from constants and from dates relative to DateTime.Now, awaits the inherited PreExecute,
 * and then returns that object. Most inputs are ignored. Only the fund account and the operation
 * id are copied back into results. Nothing is cached between calls, because each call builds new
 * objects, so a caller that changes a result does not affect later calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.Services.Jaltatix;

public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
{
    /// <summary>
    /// Returns one group holding one annual periodic-contribution plan for the given account.
    /// cuentaFondo is copied into Cuenta unchanged, so a null or empty account comes back as it was
    /// passed.
    /// </summary>
    public async Task<PlanesSistematicosResponse> AportacionesPeriodicas(string cuentaFondo)
    {
        // This value feeds CrecimientoCuota and is paired with the PorImporteFijo indicator below,
        // so the demo plan's fee grows by a fixed amount of 1 rather than by
        // CrecimientoPorcentual, which is still set to 2.
        var valorFijoAumento = 1;
        // This value becomes ImporteCuota, the fee of the single plan.
        var valorFijoCuotasMensualidad = 10;

        var response = new PlanesSistematicosResponse
        {
            PlanesSistematicos = new List<PlanesSistematicosResponseDto>
            {
                new()
                {
                    Agrupacion = new List<PlanesSistematicosDto>
                    {
                        new()
                        {
                            // The three dates are taken from DateTime.Now when the response is
                            // built: a call at time T gives an opening at T minus 5 months, a last
                            // operation at T minus 5 days and a next charge at T plus 8 days. This
                            // keeps the plan looking active whenever the demo runs. The
                            // Periodicidad here and the group's Periodicidad must stay equal so
                            // the group label matches its only member.
                            CrecimientoCuota = valorFijoAumento,
                            Periodicidad = TipoPeriodicidadFondos.Anual,
                            CrecimientoPorcentual = 2,
                            Cuenta = cuentaFondo,
                            FechaApertura = DateTime.Now.AddMonths(-5),
                            FechaProximoCargoAbono = DateTime.Now.AddDays(8),
                            FechaUltimaOperacion = DateTime.Now.AddDays(-5),
                            Fondo = "Fondo demo",
                            ImporteCuota = valorFijoCuotasMensualidad,
                            IndicadorCrecimiento = TipoAumentoCuotaFondos.PorImporteFijo,
                            IndicadorTipo = TipoModalidadFondos.Automatica,
                            ModificacionPendiente = false,
                            NifTitular = "12345678X",
                            NombreFondo = "Fondo DEMO",
                            NombreTitular = "Usuario demo",
                            ReanudacionPendiente = false,
                            Saldo = 123457,
                            SaldoParticipaciones = 12345678,
                            Situacion = TipoIndicadorSituacionFondos.Pendiente,
                            SuspensionPendiente = false,
                            TipoSuspension = TipoSuspensionFondos.Anulacion,
                            ValorLiquidativo = 6
                        }
                    },
                    Periodicidad = TipoPeriodicidadFondos.Anual
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };

        // The response is already built before this await, so if PreExecute throws, the object is
        // discarded and the exception reaches the caller instead of a result.
        await PreExecute();

        // Task.FromResult wraps an already completed value, so this line returns the response
        // built above after PreExecute has finished.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a signed and accepted cancellation of a fund purchase. The request body is not read,
    /// so any operation, even a null request, gets the same success text.
    /// </summary>
    public async Task<FinalizarAnulacionCompraFondoResponse> FinalizarAnulacionCompraFondo([Body] FinalizarOperacionRequest request)
    {
        // EstadoFirma here uses the Usuario alias's EstadoFirmaSPA enum. The two external-transfer
        // methods use EstadoFirmaFondos instead, so the response types differ and the values
        // cannot be copied between them.
        var response = new FinalizarAnulacionCompraFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de anulación de compra de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports an accepted cancellation of an external fund transfer, ignoring the request. Its
    /// status comes from EstadoFirmaFondos, unlike the internal transfer and purchase responses.
    /// </summary>
    public async Task<FinalizarAnulacionTraspasoExternoFondoResponse> FinalizarAnulacionTraspasoExternoFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarAnulacionTraspasoExternoFondoResponse
        {
            EstadoFirma = EstadoFirmaFondos.Aceptada,
            Mensaje = "La Operación de anulación de traspaso externo de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports an accepted cancellation of an internal fund transfer, with the same fixed title as
    /// the other Finalizar methods and its own message.
    /// </summary>
    public async Task<FinalizarAnulacionTraspasoFondoResponse> FinalizarAnulacionTraspasoFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarAnulacionTraspasoFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de anulación de traspaso de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports an accepted cancellation of a fund sale, ignoring the request body.
    /// </summary>
    public async Task<FinalizarAnulacionVentaFondoResponse> FinalizarAnulacionVentaFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarAnulacionVentaFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de anulación de venta de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a completed fund purchase. The Refit Body attribute is only metadata here and
    /// nothing in the method reads the request.
    /// </summary>
    public async Task<FinalizarCompraFondoResponse> FinalizarCompraFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarCompraFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de compra de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a completed external fund transfer, using EstadoFirmaFondos like the matching
    /// cancellation method.
    /// </summary>
    public async Task<FinalizarTraspasoExternoFondoResponse> FinalizarTraspasoExternoFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarTraspasoExternoFondoResponse
        {
            EstadoFirma = EstadoFirmaFondos.Aceptada,
            Mensaje = "La Operación de traspaso externo de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a completed internal fund transfer, using the EstadoFirmaSPA enum from the Usuario
    /// alias.
    /// </summary>
    public async Task<FinalizarTraspasoFondoResponse> FinalizarTraspasoFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarTraspasoFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de traspaso de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a completed fund sale, ignoring the request.
    /// </summary>
    public async Task<FinalizarVentaFondoResponse> FinalizarVentaFondo([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarVentaFondoResponse
        {
            EstadoFirma = Usuario.EstadoFirmaSPA.Aceptada,
            Mensaje = "La Operación de venta de fondo ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Accepts the pre-contract signature for any purchase id: Rejected is false and the message is
    /// empty, so a caller's rejection branch never runs in demo mode.
    /// </summary>
    public async Task<FirmarPrecontratoCompraFondoResponse> FirmarPrecontratoCompraFondo(Guid idOperacion)
    {
        var response = new FirmarPrecontratoCompraFondoResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }


    /// <summary>
    /// Same unconditional acceptance for an external transfer pre-contract. idOperacion is not
    /// checked, so Guid.Empty is accepted too.
    /// </summary>
    public async Task<FirmarPrecontratoTraspasoExternoFondoResponse> FirmarPrecontratoTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new FirmarPrecontratoTraspasoExternoFondoResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Here the operation id is a string rather than a Guid, but it is never parsed, so a malformed
    /// id is not rejected.
    /// </summary>
    public async Task<FirmarPrecontratoTraspasoFondoResponse> FirmarPrecontratoTraspasoFondo(string idOperacion)
    {
        var response = new FirmarPrecontratoTraspasoFondoResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the detail of an external transfer cancellation in the Contabilizada state, echoing
    /// only idOperacion. Most text fields are empty strings rather than null, and DatosFirma is an
    /// empty instance rather than null. EsSimulacion is a string in this type but a bool in the
    /// non-cancellation detail below, so the two initializers cannot be copied field for field.
    /// Operacion takes the enum's zero value. FechaCreacion and FechaEjecucion each read
    /// DateTime.Now on their own, so they can differ by a few ticks.
    /// </summary>
    public async Task<GetDetalleAnulacionTraspasoExternoFondosResponse> GetDetalleAnulacionTraspasoExternoFondo(Guid idOperacion)
    {
        var response = new GetDetalleAnulacionTraspasoExternoFondosResponse
        {
            DatosFirma = new DatosFirmaDto(),
            Estado = TipoEstadoSolicitudTraspasoExterno.Contabilizada,
            FechaCreacion = DateTime.Now,
            CodigoIsinDestino = "ES0147642040",
            CodigoIsinOrigen = "ES0147642041",
            Comercializadora = "",
            CuentaEntidadOrigen = "",
            DenominacionOrigen = "",
            DescripcionEstado = "",
            Entidad = "",
            EsExtranjero = false,
            EsSimulacion = "",
            FechaEjecucion = DateTime.Now,
            Gestora = "",
            IdCuentaFondo = "",
            IdPreContrato = "",
            MensajeError = "",
            NifComercializadora = "",
            NIFOrdenante = "",
            NombreFondoDestino = "",
            NombreOrdenante = "",
            PreContratoFirmado = true,
            RequiereDocumentoCuentasGlobales = false,
            Tipo = TipoTraspasoExterno.Completo,
            IdFondo = "",
            IdOperacion = idOperacion,
            Importe = 10,
            Operacion = default(TipoOperacionFondos),
            SimboloMoneda = "€",
            TienePreContrato = true
        };

        // The response is built before PreExecute runs.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the detail of an external transfer in the same accepted, posted state with an amount
    /// of 10 in euros. Only idOperacion comes from the caller.
    /// </summary>
    public async Task<GetDetalleTraspasoExternoFondosResponse> GetDetalleTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new GetDetalleTraspasoExternoFondosResponse
        {
            DatosFirma = new DatosFirmaDto(),
            Estado = TipoEstadoSolicitudTraspasoExterno.Contabilizada,
            FechaCreacion = DateTime.Now,
            CodigoIsinDestino = "ES0147642040",
            CodigoIsinOrigen = "ES0147642041",
            Comercializadora = "",
            DenominacionOrigen = "",
            DescripcionEstado = "",
            Entidad = "",
            EsExtranjero = false,
            EsSimulacion = false,
            FechaEjecucion = DateTime.Now,
            Gestora = "",
            IdCuentaFondo = "",
            MensajeError = "",
            NifComercializadora = "",
            NIFOrdenante = "",
            NombreFondoDestino = "",
            PreContratoFirmado = true,
            RequiereDocumentoCuentasGlobales = false,
            Tipo = TipoTraspasoExterno.Completo,
            CuentaOrigen = "",
            IdFondoDestino = "",
            IdFondoOrigen = "",
            NombreFondoOrigen = "",
            Ordenante = "",
            IdOperacion = idOperacion,
            Importe = 10,
            Operacion = default(TipoOperacionFondos),
            SimboloMoneda = "€",
            TienePreContrato = true
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one fixed fund description whatever the isin argument is. CodigoIsin is a constant,
    /// so the result does not echo the ISIN that was asked for. The four exemption dates run from
    /// 30 days before the call to 30 days after it: called at time T, both the subscription and the
    /// redemption exemption windows are [T-30d, T+30d], so T always falls inside them. FechaDatos
    /// is a plain string, so no date parsing or culture applies. Each weekday limit is its own
    /// TimeStampFondo set to 4:30, so changing one day leaves the others as they are.
    /// </summary>
    public async Task<GetFondoResponse> GetFondoByIsin([AliasAs("isin")] string isin)
    {
        var response = new GetFondoResponse
        {
            Fondo = new FondoDetalle
            {
                Activo = "ActivoDemo",
                ActivoBancaNormal = true,
                ActivoBancaPrivada = true,
                CaracteristicaRvEuroInternCatalogo = "CracteristicaRvEuroInternCatalogoDEMO",
                CarteraGestionada = "CarteraGestionadaDEMO",
                ClaveValor = "ClaveValorDemo",
                CodificacionFamiliaCatalogo = 1,
                CodigoEstructuradoProducto = "CodigoEstructuradoProductoDEMO",
                CodigoIsin = "CodigoISINDemo",
                CodigoProducto = "CodigoProductoDEMO",
                ComisionCustodia = 5,
                ComisionReembolso = 10,
                ComisionSuscripcion = 20,
                DescripcionFamilia = "DescripcionFamiliaDemo",
                Familia = "FamiliaDemo",
                FechaCambioPoliticaInversion = DateTime.Now.AddDays(-30),
                FechaCotizacion = DateTime.Now.AddDays(-30),
                FechaDesdeExencionDeComisionReembolso = DateTime.Now.AddDays(-30),
                FechaDesdeExencionDeComisionSuscripcion = DateTime.Now.AddDays(-30),
                FechaHastaExencionDeComisionReembolso = DateTime.Now.AddDays(30),
                FechaHastaExencionDeComisionSuscripcion = DateTime.Now.AddDays(30),
                Garantizado = true,
                Gestora = "GestoraDEMO",
                ImporteMinimoSuscripcion = 100,
                InformacionCuentasGlobales = new CuentasGlobalesDatosDto
                {
                    DiferenciacionInstrumentosFinancieros = "DiferenciacionInstrumentosFinancierosDEMO",
                    Entidad = "EntidadDEMO",
                    FechaDatos = "11-12-2019",
                    Pais = "PaisDemo",
                    Rating = "RatingDemo",
                    RiesgosResultantes = "RiesgosResultantesDemo",
                    TextoInversis = "TextoInversisDemo",
                    TitularCuentaGlobal = "TitularCuentaGlobalDemo"
                },
                LimiteLunes = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteMartes = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteMiercoles = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteJueves = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteViernes = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteSabado = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                LimiteDomingo = new TimeStampFondo
                {
                    Hora = 4,
                    Minuto = 30
                },
                NivelRiesgo = "NivelRiesgoDemo",
                Nombre = "NombreDemo",
                NombreAbreviado = "NombreAbreviadoDemo",
                NombreFondoCatalogo = "NombreFondoCatalogoDemo",
                NombreGestora = "NombreGestoraDemo",
                Operabilidad = true,
                SubCodigoProducto = "SubCodigoProductoDemo",
                TipoFondo = "Fondo de renta fija",
                TipoGestora = "TipoGestoraDemo",
                TramosComisionRembolso = new List<TramoComisionRembolso>
                {
                    new()
                    {
                        // Two redemption fee tiers are listed in descending order of days, 30 days
                        // at 5 and 20 days at 3. How a holding period is matched to a tier is
                        // decided by whatever reads this list, not here.
                        DiasMaximoCobrarComision = 30,
                        PorcentajeComision = 5
                    },
                    new()
                    {
                        DiasMaximoCobrarComision = 20,
                        PorcentajeComision = 3
                    }
                },
                UrlCuentasAnuales = "https://www.dummy.com/dummyurl",
                UrlCuentasGlobales = "https://www.dummy.com/dummyurl",
                UrlFicha = "https://www.dummy.com/dummyurl",
                UrlFolleto = "https://www.dummy.com/dummyurl",
                UrlInformacionSemestral = "https://www.dummy.com/dummyurl",
                UrlInformacionTrimestral = "https://www.dummy.com/dummyurl",
                UrlInformeMemoria = "https://www.dummy.com/dummyurl",
                ValorLiquidativo = 10,
                Volatilidad = 12
            }
        };

        // PreExecute runs after the whole fund tree is built, like in every other method of this
        // class.
        await PreExecute();

        return await Task.FromResult(response);
    }
}
