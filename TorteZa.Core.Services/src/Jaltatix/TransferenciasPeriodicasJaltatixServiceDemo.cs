/*
 * Returns fixed, in-process answers for the periodic transfer service contract, so the create,
 * modify, cancel and query flows run without making any HTTP call. Each method builds a literal
 * response, awaits the inherited PreExecute, and then returns that response, so every call goes
 * through the same preamble. Start methods hand back an operation id and a signing URL. Finish
 * methods set Rejected to false and PendienteFirma to false, and nothing is carried from a start
 * call to its finish call. Query methods return two static lists, and their dates are fixed when
 * the type is first initialized.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Refit;


namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Implements ITransferenciasPeriodicasJaltatixService, so it can be registered wherever that
/// interface is expected. The only shared behaviour comes from BaseServiceDemo through PreExecute.
/// </summary>
public class TransferenciasPeriodicasJaltatixServiceDemo : BaseServiceDemo, ITransferenciasPeriodicasJaltatixService
{
    #region Alta

    /// <summary>
    /// The Refit attributes on the parameters only shape requests when Refit builds an HTTP client
    /// from an interface. Here they don't change how arguments arrive, and the value of
    /// idOrdenPeriodica has no effect on the result.
    /// </summary>
    public async Task<GetJustificantePeriodicaResponse> ObtenerJustificantePeriodica([AliasAs("idOrdenPeriodica")] string idOrdenPeriodica)
    {
        // The constant is decoded on every call, so each caller gets its own byte array. If the
        // constant were not valid Base64, Convert.FromBase64String would throw FormatException
        // before PreExecute runs.
        var justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64);

        var response = new GetJustificantePeriodicaResponse
        {
            Justificante = justificante
        };

        // The response is fully built before this await. If PreExecute throws, the exception
        // surfaces through the returned task and the built response is discarded.
        await PreExecute();
        // Task.FromResult wraps a value that is already computed, so this await completes
        // synchronously and just yields the response.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// First step of the creation flow. The caller is expected to sign at UrlFirma and then call
    /// FinalizarAlta, but neither method checks the other.
    /// </summary>
    public async Task<IniciarAltaPeriodicaResponse> IniciarAlta([Body] IniciarAltaPeriodicaRequest request)
    {
        var response = new IniciarAltaPeriodicaResponse
        {
            IdOperacion = new Guid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a successful creation no matter which request is passed. RejectedMessage carries the
    /// success text even though Rejected is false, so callers that show that field display it as a
    /// confirmation.
    /// </summary>
    public async Task<FinalizarAltaPeriodicaResponse> FinalizarAlta([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarAltaPeriodicaResponse
        {
            Titulo = "Operación Aceptada Correctamente",
            Rejected = false,
            RejectedMessage = "La Operación de alta de una orden periódica ha sido realizada satisfactoriamente",
            PendienteFirma = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
    #endregion

    #region Modificación
    /// <summary>
    /// Same start-step shape as IniciarAlta: an operation id plus a signing URL, built before
    /// PreExecute is awaited.
    /// </summary>
    public async Task<IniciarModificacionPeriodicaResponse> IniciarModificacionPeriodica([Body] IniciarModificacionPeriodicaRequest request)
    {
        var response = new IniciarModificacionPeriodicaResponse
        {
            IdOperacion = new Guid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Mirrors FinalizarAlta, with only the message text changed to describe a modification.
    /// </summary>
    public async Task<FinalizarModificacionPeriodicaResponse> FinalizarModificacionPeriodica([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarModificacionPeriodicaResponse
        {
            Titulo = "Operación Aceptada Correctamente",
            Rejected = false,
            RejectedMessage = "La Operación de modificación de una orden periódica ha sido realizada satisfactoriamente",
            PendienteFirma = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
    #endregion

    #region Baja
    /// <summary>
    /// Start of the cancellation flow, with the same fixed identifier and URL as the other start
    /// methods.
    /// </summary>
    public async Task<IniciarBajaPeriodicaResponse> IniciarBaja([Body] IniciarBajaPeriodicaRequest request)
    {
        var response = new IniciarBajaPeriodicaResponse
        {
            IdOperacion = new Guid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Completes the cancellation with the same accepted and not-pending flags used by the creation
    /// and modification finish steps.
    /// </summary>
    public async Task<FinalizarBajaPeriodicaResponse> FinalizarBaja([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarBajaPeriodicaResponse
        {
            Titulo = "Operación Aceptada Correctamente",
            Rejected = false,
            RejectedMessage = "La Operación de baja de una orden periódica ha sido realizada satisfactoriamente",
            PendienteFirma = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
    #endregion

    #region Consultas
    /// <summary>
    /// Returns the static lsMovimientosPeriodicos reference for any account number. Its two entries
    /// have dates computed once at type initialization rather than on each call.
    /// </summary>
    public async Task<ObtenerTransferenciasPeriodicasResponse> ObtenerTransferenciasPeriodicas([AliasAs("numeroCuenta")] string numeroCuenta)
    {
        var response = new ObtenerTransferenciasPeriodicasResponse
        {
            ListadoPeriodicas = lsMovimientosPeriodicos
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the five static concept entries in declaration order, which is not sorted by Id.
    /// </summary>
    public async Task<ObtenerConceptosPeriodicasResponse> ObtenerListadoConceptos()
    {
        var response = new ObtenerConceptosPeriodicasResponse
        {
            ConceptosAhorro = lsConceptos
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The document URL is a literal, so every call gets the same value.
    /// </summary>
    public async Task<ObtenerDocumentoComisionesResponse> ObtenerDocumentoComisiones()
    {
        var response = new ObtenerDocumentoComisionesResponse
        {
            UrlDocumentoComisiones = "https://www3.bankdirect.example/htmanuncio/2085e04d.pdf"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always reports no documentation error. Unlike its siblings, it returns the response directly
    /// instead of awaiting Task.FromResult, and the result is the same.
    /// </summary>
    public async Task<ValidarDocumentacionAltaPeriodicaResponse> ValidarDocumentacionAltaPeriodica([Body] ValidarDocumentacionAltaPeriodicaRequest request)
    {
        var response = new ValidarDocumentacionAltaPeriodicaResponse()
        {
            EsErrorValidacionDocumentacion = false
        };

        await PreExecute();
        return response;
    }

    /// <summary>
    /// Builds a new detail object on every call, so the dates reflect the moment of the call. For
    /// example, a call at day D gives FechaOperacion D, FechaCaducidad D+15 and FechaInicio D+20.
    /// </summary>
    public async Task<GetDetallePeriodicaResponse> GetDetallePeriodica([AliasAs("idOperacion")] string idOperacion)
    {
        // A single Guid is created so that the top-level IdOperacion and
        // DatosOperacion.IdOperacion hold the same value within one response. A new value is
        // produced on each call.
        var idOpAbierta = Guid.NewGuid();

        var response = new GetDetallePeriodicaResponse()
        {
            IdOperacion = idOpAbierta,
            FechaOperacion = DateTime.Now,
            FechaCaducidad = DateTime.Now.AddDays(15),
            Ordenante = new OrdenantePeriodicaDto
            {
                NumeroCuenta = "20850101160330141811",
                NombreCreador = "Demo",
                NombreOrdenante = "Demo ordenante"
            },
            Beneficiario = new BeneficiarioPeriodicaDto
            {
                NumeroCuenta = "ES1234561235646121312313",
                NumeroTarjeta = null,
                Nombre = "Cajamar SEPA",
            },
            DatosOperacion = new OperacionPeriodicaDetalleDto
            {
                IdOperacion = idOpAbierta,
                IdOrden = null,
                NiciCreador = "12345678",
                NiciOrdenante = "12348765",
                NombreCreador = "Demo",
                NombreOrdenante = "Demo ordenante",
                Contrato = "X12456",
                EsNegocio = true,
                Oficina = "00067",
                FechaInicio = DateTime.Now.AddDays(20),
                FechaFin = null,
                Importe = 5,
                ConceptoAH = "EFECTO COMERCIAL",
                ConceptoUsuario = "Varios",
                NumeroRepeticiones = 99,
                IndicadorDomicilioOrdenante = 1,
                NumeroCuentaCccOrdenante = "20850101160330141811",
                Beneficiario = "Cajamar SEPA",
                IbanBeneficiario = "ES1234561235646121312313",
                TarjetaBeneficiario = null,
                Periodicidad = TipoPeriodicidad.Quincena,
                TipoOperacionPeriodica = TipoOperacionPeriodica.AltaOrden,
                Estado = EstadoOperacionOrdenPeriodica.PendienteEjecutar,
                ErrorMessage = String.Empty,
                FechaCreacion = DateTime.Now,
                FechaEjecucion = DateTime.Now,
                RequiereFirma = false
            },
            DatosFirma = new DatosFirma
            {
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = true,
                IsFirmaUsuarioPendiente = true,
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // These identifiers match NiciCreador and NiciOrdenante above. The first
                        // signer is marked as signed and the second as unsigned.
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado= true,
                        Ip = null,
                    },
                    new Firmante
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado= false,
                        Ip = null,
                    }
                }
            }
        };
        // As in the other methods, PreExecute is awaited only after the object graph is complete.
        await PreExecute();
        return await Task.FromResult(response);

    }
    #endregion

    /// <summary>
    /// Shared by all instances and initialized once. ObtenerListadoConceptos exposes this list, so
    /// any change made to it would be seen by later callers.
    /// </summary>
    static List<ConceptoAhorroDto> lsConceptos = new List<ConceptoAhorroDto>
    {
        new ConceptoAhorroDto
        {
            // Ids are strings, not numbers. IdConceptoAhorro "13" in lsMovimientosPeriodicos
            // refers to this entry by string equality.
            Id = "13",
            Descripcion = "TRANSFERENCIA INTERNA",
            DescripcionCorta = "TRANSFERENC.INTERNA"
        },

        new ConceptoAhorroDto
        {
            Id = "14",
            Descripcion = "TRANSFERENCIA OTRA ENTIDAD",
            DescripcionCorta = "TRANSFERENC.EXTERNA"
        },

        new ConceptoAhorroDto
        {
            Id = "30",
            Descripcion = "VARIOS",
            DescripcionCorta = "VARIOS"
        },
        new ConceptoAhorroDto
        {
            Id = "67",
            Descripcion = "RECIBO",
            DescripcionCorta = "RECIBO"
        },
        new ConceptoAhorroDto
        {
            Id = "17",
            Descripcion = "NOMINA",
            DescripcionCorta = "NOMINA"
        }
    };

    /// <summary>
    /// Static initialization evaluates DateTime.Now once. If the type first loads at time T, each
    /// entry keeps FechaInicio T and FechaFin T plus 12 months for the life of the process.
    /// </summary>
    static List<TransfPeriodicaDto> lsMovimientosPeriodicos = new List<TransfPeriodicaDto>
    {
        new TransfPeriodicaDto
        {
            // The Estado and Periodicidad values in these entries are set by numeric casts. Which
            // enum member they map to depends on the enum definitions in the contract assembly.
            Beneficiario = new BeneficiarioDto
            {
                ClaseCuenta = "C",
                Nombre = "Usuario Beneficiario Demo",
                NumeroCuenta = "ES5611111111111111112222"
            },
            Ordenante = new OrdenanteDto
            {
                Nici = "11111111",
                NumeroCuenta = "ES9811111111110111111111",
                NumeroCuentaCcc = "11111111110111111111",
            },
            DatosOperacion = new OperacionDto
            {
                IdConceptoAhorro = "13",
                ConceptoUsuario = "10",
                Estado = (EstadoPeriodicaEnum)0,
                FechaFin = DateTime.Now.AddMonths(12),
                FechaInicio = DateTime.Now,
                IdOrden = "757af7ca-9bfa-4531-85b4-2688845a6fe1",
                Importe = 120,
                IndicadorDomicilioOrdenante = 1,
                InicioOrdenFinMes = " ",
                NumeroVeces = 12,
                Oficina = "00067",
                Periodicidad = (TipoPeriodicidad)1,
            }
        },
        new TransfPeriodicaDto
        {
            Beneficiario = new BeneficiarioDto
            {
                ClaseCuenta = "C",
                Nombre = "Usuario Beneficiario Demo",
                NumeroCuenta = "ES5611111111111111112222"
            },
            Ordenante = new OrdenanteDto
            {
                Nici = "11111111",
                NumeroCuenta = "ES9811111111110111111111",
                NumeroCuentaCcc = "11111111110111111111",
            },
            DatosOperacion = new OperacionDto
            {
                IdConceptoAhorro = "13",
                ConceptoUsuario = "Texto prueba 2",
                Estado = (EstadoPeriodicaEnum)0,
                FechaFin = DateTime.Now.AddMonths(12),
                FechaInicio = DateTime.Now,
                IdOrden = "757af7ca-9bfa-4531-85b4-2688845a6fe1",
                Importe = 80,
                IndicadorDomicilioOrdenante = 1,
                InicioOrdenFinMes = " ",
                NumeroVeces = 99,
                Oficina = "00067",
                Periodicidad = (TipoPeriodicidad)5,
            }
        }
    };
}
