/*
 * Answers each supplier-confirming detail query with a fixed, in-memory response rather than
 * calling a remote service, so the app can run against canned data. Each method follows the same
 * order: it builds the full response object, awaits the inherited PreExecute, then returns the
 * object through Task.FromResult. The responses do not change with the idOperacion argument. Each
 * call builds fresh objects with a new Guid and DateTime.Now timestamps, so no state is shared
 * between calls or between methods. All six methods return the same signature block: one signer
 * who has signed and one who has not.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Implements the same interface as the real confirming client, so either can be registered
/// wherever that interface is injected; BaseServiceDemo supplies the PreExecute step awaited before
/// each return.
/// </summary>
public class ConfirmingConsultaProveedoresServiceDemo : BaseServiceDemo, IConfirmingConsultaProveedoresService
{
    #region METHODS

    /// <summary>
    /// Builds the detail of an automatic advance activation in draft state; the Refit AliasAs
    /// attribute mirrors the interface signature and plays no part in this local call.
    /// </summary>
    public async Task<GetDetalleActivarAnticipoAutomaticoResponse> GetDetalleActivarAnticipoAutomatico([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Draft state with PermiteBorrar, PermiteFirmar and PermiteAnular all false gives the
        // client an operation it can only view. CuentaAnterior is an empty string while
        // CuentaNueva is null, so a plain null check matches only CuentaNueva, while an
        // empty-or-null check treats both as absent.
        var response = new GetDetalleActivarAnticipoAutomaticoResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreCedente = "Usuario test cedente",
            CifCedente = "A12345678",
            NombreOrdenante = "Usuario ordenante",
            CifOrdenante = "A12348765",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            PermiteAnular = false,
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            TieneRecurso = false,
            ClalfOrdenante = "1 A12348765 00",
            ClaveOrdenante = "4819432983",
            ModalidadInteresAnticipo = ModalidadInteresAnticipo.EURIBOR,
            Referencial = "Euribor 3 Meses diario",
            PorcentajeInteres = 3.2000m,
            PorcentajeComision = 0.2000m,
            MinimoComision = 10.00m,
            CuentaAnterior = "",
            CuentaNueva = null,
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    // This first signer is marked signed, which matches FirmasAceptadas = 1 in the
                    // summary counts above.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        // The second signer is unsigned yet still carries a current FechaFirma, so
                        // code that decides signed state must read Firmado rather than rely on
                        // whether a date is present.
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            },
        };

        // PreExecute runs after the object is built and before it is returned; if it throws, the
        // caller gets that exception and the built response is discarded.
        await PreExecute();

        // Task.FromResult gives an already completed task, so awaiting it hands back the same
        // response instance at once.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds an invoice-batch advance detail: the same header fields as the activation detail,
    /// plus ClaveCedente, FechaAnticipo and the list of advanced invoices.
    /// </summary>
    public async Task<GetDetalleAnticiparLoteFacturasResponse> GetDetalleAnticiparLoteFacturas([AliasAs("idOperacion")] Guid idOperacion)
    {
        // FechaOperacion and FechaAnticipo each read DateTime.Now separately, so they can differ
        // by a few ticks; both are local time, not UTC.
        var response = new GetDetalleAnticiparLoteFacturasResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreCedente = "Usuario test cedente",
            CifCedente = "A12345678",
            NombreOrdenante = "Usuario ordenante",
            CifOrdenante = "A12348765",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            PermiteAnular = false,
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            TieneRecurso = false,
            ClaveOrdenante = "4819432983",
            ModalidadInteresAnticipo = ModalidadInteresAnticipo.EURIBOR,
            Referencial = "Euribor 3 Meses diario",
            PorcentajeInteres = 3.2000m,
            PorcentajeComision = 0.2000m,
            MinimoComision = 10.00m,
            ClaveCedente = "4819432983",
            FechaAnticipo = DateTime.Now,
            CuentaNuevaAbono = "null",
            FacturasAnticipadas = new List<FacturaLoteAnticipo>()
            {
                new FacturaLoteAnticipo
                {
                    // The invoice amounts are independent literals and none is computed from
                    // Importe, so editing one leaves the others unchanged; FechaVencimiento falls
                    // twenty days after the local time of the call.
                    Comision = 2,
                    CuentaAbono = "ES8220852052030330042313",
                    FechaVencimiento = DateTime.Now.AddDays(20),
                    Importe = 100,
                    ImporteAbonar = 20,
                    Interes = 2,
                    Iva = 21,
                    NumeroEfecto = "123465",
                    Referencia = "ALQ24023829"
                }
            },
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    // Same two-signer block as the other details, with the first signer marked
                    // signed.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            },
        };

        // Same build, PreExecute, return sequence as every method in this class.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the deactivation detail, which carries a single Cuenta instead of the interest and
    /// commission fields of the activation detail.
    /// </summary>
    public async Task<GetDetalleDesactivarAnticipoAutomaticoResponse> GetDetalleDesactivarAnticipoAutomatico([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Header values repeat the literals used in the other responses; only Cuenta is specific
        // to this operation.
        var response = new GetDetalleDesactivarAnticipoAutomaticoResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreCedente = "Usuario test cedente",
            CifCedente = "A12345678",
            NombreOrdenante = "Usuario ordenante",
            CifOrdenante = "A12348765",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            PermiteAnular = false,
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            TieneRecurso = false,
            ClalfOrdenante = "1 A12348765 00",
            ClaveOrdenante = "4819432983",
            Cuenta = "ES8220852052030330042313",
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    // The signer list matches the other methods, so a change to signer data has to
                    // be made in each method separately.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            },
        };

        // PreExecute is awaited only once the response is fully built, as in the other methods.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the detail for informing a payment account: one CuentaAbono and no PermiteAnular
    /// assignment.
    /// </summary>
    public async Task<GetDetalleInformarCuentaResponse> GetDetalleInformarCuenta([AliasAs("idOperacion")] Guid idOperacion)
    {
        // PermiteAnular is not set here, so it keeps whatever default the response type gives it.
        var response = new GetDetalleInformarCuentaResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreCedente = "Usuario test cedente",
            CifCedente = "A12345678",
            NombreOrdenante = "Usuario ordenante",
            CifOrdenante = "A12348765",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            CuentaAbono = "ES8220852052030330042313",
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            TieneRecurso = false,
            ClaveOrdenante = "4819432983",
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            },
        };

        // Same PreExecute step before returning the canned detail.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the account-change detail, where CuentaAnterior and CuentaNueva hold two different
    /// account strings so a screen can show the old and new account side by side.
    /// </summary>
    public async Task<GetDetalleModificarCuentaResponse> GetDetalleModificarCuenta([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Like the informing detail, this response leaves PermiteAnular at the type's default.
        var response = new GetDetalleModificarCuentaResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreCedente = "Usuario test cedente",
            CifCedente = "A12345678",
            NombreOrdenante = "Usuario ordenante",
            CifOrdenante = "A12348765",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            CuentaAnterior = "ES8220852052030330042313",
            CuentaNueva = "ES8220852213132165495641",
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            TieneRecurso = false,
            ClaveOrdenante = "4819432983",
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            },
        };

        // PreExecute runs before the return, as in the other methods.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Builds the invoice account-change detail, whose header leaves out the cedente name, CIF and
    /// keys; cedente and ClaveOrdenante data sit in each FacturaModificarCuentaFacturas entry
    /// instead.
    /// </summary>
    public async Task<GetDetalleModificarCuentaFacturasResponse> GetDetalleModificarCuentaFacturas([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Only one invoice is listed, so views that page or total over Facturas see a single-item
        // list.
        var response = new GetDetalleModificarCuentaFacturasResponse
        {
            IdOperacion = Guid.NewGuid(),
            NombreCreador = "Usuario test",
            NombreOrdenante = "Usuario ordenante",
            FechaOperacion = DateTime.Now,
            NumeroOperacion = "1234ebb",
            PermiteBorrar = false,
            PermiteFirmar = false,
            CuentaAbono = "ES8220852052030330042313",
            Estado = EstadosOperacionesConsultaConfirmingProv.BORRADOR,
            Facturas = new List<FacturaModificarCuentaFacturas>()
            {
                new FacturaModificarCuentaFacturas()
                {
                    // In this sample the invoice's CuentaAbono equals the header CuentaAbono, and
                    // FechaVencimiento again falls twenty days after the call.
                    CuentaAbono = "ES8220852052030330042313",
                    FechaVencimiento = DateTime.Now.AddDays(20),
                    Importe = 100,
                    ClaveOrdenante = "211f2e1a",
                    NifCedente = "12345678A",
                    NombreCedente = "Cedente test",
                    Numero = "123564",
                    Referencia = "ALQ24023829"
                }
            },
            DatosFirma = new()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante>()
                {
                    // Signer block identical to the one in the other five methods.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12345678",
                        FechaFirma = DateTime.Now,
                        Firmado = true,
                        Ip = null
                    },new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante()
                    {
                        IdFirmante = "12348765",
                        FechaFirma = DateTime.Now,
                        Firmado = false,
                        Ip = null
                    }
                },
            }
        };

        // Same build, PreExecute, return order as the rest of the class.
        await PreExecute();

        return await Task.FromResult(response);
    }

    #endregion
}
