/*
 * Simulates the BizumID consent service. Every method awaits PreExecute from the base class and
 * then returns a successful response made only of fixed or clock-relative values, without reading
 * its request or idOperacion. The consent flow is an initiate-and-finish pair:
 * IniciarAceptacionConsentimientoBizumId hands out a new random operation id and a placeholder
 * signature URL, and FinalizarAceptacionConsentimientoBizumId reports the signature as done. No
 * state links the two calls, so they work in any order. The consent count returned matches the two
 * consents listed by the detail query.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Implements IBizumIdService on top of BaseServiceDemo with no fields, so every response is built
/// fresh for each call.
/// </summary>
public class BizumIdServiceDemo : BaseServiceDemo, IBizumIdService
{

    /// <summary>
    /// Always answers Firmado, whatever operation the request names.
    /// </summary>
    public async Task<FinalizarAceptacionConsentimientoBizumIDResponse> FinalizarAceptacionConsentimientoBizumId([Body] FinalizarOperacionRequest request)
    {
        await PreExecute();

        return new FinalizarAceptacionConsentimientoBizumIDResponse
        {
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de aceptación de consentimiento de BizumID ha sido realizada satisfactoriamente",
            EstadoFirma = EstadoFirmaOperacionesBizum.Firmado
        };
    }

    /// <summary>
    /// A new GUID string is generated on each call and not stored anywhere.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarAceptacionConsentimientoBizumId([Body] IniciarAceptacionConsentimientoBizumIDRequest request)
    {
        await PreExecute();

        return new IniciarOperacionResponse
        {
            Error = false,
            IdOperacion = Guid.NewGuid().ToString(),
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }

    /// <summary>
    /// Returns two active connections, one per ConexionType. FechaConexion is fixed text, while
    /// FechaConexionHistorial moves with the clock (now and one day earlier), so the two date
    /// fields of an entry need not agree.
    /// </summary>
    public async Task<ObtenerDetalleConexionesBizumIDResponse> ObtenerDetalleConexionesBizumId([Body] ObtenerDetalleConexionesBizumIDRequest request)
    {
        await PreExecute();

        return new ObtenerDetalleConexionesBizumIDResponse
        {

            Conexiones = new System.Collections.Generic.List<ConexionesBizumID>()
            {
                new ConexionesBizumID()
                {
                    EstadoConexion = EstadoConexionType.Activo,
                    TipoConexion = ConexionType.AppMovil,
                    FechaConexion = "2025-05-21 09:18:51:044",
                    FechaConexionHistorial = DateTime.Now,
                },
                new ConexionesBizumID()
                {
                    EstadoConexion = EstadoConexionType.Activo,
                    TipoConexion = ConexionType.AreaPrivada,
                    FechaConexion = "2025-05-20 09:18:51:044",
                    FechaConexionHistorial = DateTime.Now.AddDays(-1),
                }
            }
        };
    }

    /// <summary>
    /// Returns two consents with identical content, including the same IdConsentimiento, so callers
    /// that key on that id see one value twice.
    /// </summary>
    public async Task<ObtenerDetalleConsentimientoBizumIDResponse> ObtenerDetalleConsentimientoBizumId([Body] ObtenerDetalleConsentimientoBizumIDRequest request)
    {
        await PreExecute();

        return new ObtenerDetalleConsentimientoBizumIDResponse
        {
            ConsentimientosComercios = new System.Collections.Generic.List<ConsentimientoComercioBizumID>()
            {
            
                new ConsentimientoComercioBizumID()
                {
                    // Dates are relative to the call: added one hour ago, expiring in one year,
                    // last used and last changed one day ago. ValorDatoObligatorio1 ends each name
                    // part with "#$".
                    Estado = EstadoConsentimientoBizumID.Activo,
                    FechaAlta = DateTime.Now.AddHours(-1),
                    FechaExpiracion = DateTime.Now.AddYears(1),
                    FechaUltimaConexion = DateTime.Now.AddDays(-1),
                    FechaUltimaModificacion = DateTime.Now.AddDays(-1),
                    IdConsentimiento = "13935356546301152921445707708528933",
                    ConsentimientosAceptados1 = "NAME",
                    ConsentimientosAceptados2 = "PHONE_NUM",
                    ConsentimientosAceptados3 = "BIRTH_DATE",
                    NombreComercio = "NombreComercioDemo",
                    TipoDatoObligatorio1 = "NAME",
                    ValorDatoObligatorio1 = "NombreDemo#$Apellido1Demo#$Apellido2Demo#$",
                    TipoDatoObligatorio2 = "PHONE_NUM",
                    ValorDatoObligatorio2 = "+34600000000"
                },
                new ConsentimientoComercioBizumID()
                {
                    Estado = EstadoConsentimientoBizumID.Activo,
                    FechaAlta = DateTime.Now.AddHours(-1),
                    FechaExpiracion = DateTime.Now.AddYears(1),
                    FechaUltimaConexion = DateTime.Now.AddDays(-1),
                    FechaUltimaModificacion = DateTime.Now.AddDays(-1),
                    IdConsentimiento = "13935356546301152921445707708528933",
                    ConsentimientosAceptados1 = "NAME",
                    ConsentimientosAceptados2 = "PHONE_NUM",
                    ConsentimientosAceptados3 = "BIRTH_DATE",
                    NombreComercio = "NombreComercioDemo",
                    TipoDatoObligatorio1 = "NAME",
                    ValorDatoObligatorio1 = "NombreDemo#$Apellido1Demo#$Apellido2Demo#$",
                    TipoDatoObligatorio2 = "PHONE_NUM",
                    ValorDatoObligatorio2 = "+34600000000"
                }
            }
        };
    }

    /// <summary>
    /// Fixed at 2 to match the two entries ObtenerDetalleConsentimientoBizumId returns; changing
    /// one method without the other makes them disagree.
    /// </summary>
    public async Task<ObtenerNumeroConsentimientosBizumIDResponse> ObtenerNumeroConsentimientosBizumId([Body] ObtenerNumeroConsentimientosBizumIDRequest request)
    {
        await PreExecute();

        return new ObtenerNumeroConsentimientosBizumIDResponse
        {
            NumeroConsentimientos = 2,
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }

    /// <summary>
    /// No error is signalled by empty CodigoError and DescripcionError strings rather than null.
    /// </summary>
    public async Task<DenegarConsentimientoBizumIDResponse> DenegarConsentimientoBizumID([Body] DenegarConsentimientoBizumIDRequest request)
    {
        await PreExecute();

        return new DenegarConsentimientoBizumIDResponse
        {
            CodigoError = string.Empty,
            DescripcionError = string.Empty,
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }

    /// <summary>
    /// Always reports success.
    /// </summary>
    public async Task<RevocarConsentimientoBizumIDResponse> RevocarConsentimientoBizumID([Body] RevocarConsentimientoBizumIDRequest request)
    {
        await PreExecute();

        return new RevocarConsentimientoBizumIDResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }


    /// <summary>
    /// idOperacion is not used. The document bytes are decoded from DemoConstants.FicheroDemoBase64
    /// on each call, the same source the person-to-person receipt reads.
    /// </summary>
    public async Task<ObtenerJustificanteAceptacionConsentimientoBizumIDResponse> ObtenerJustificanteAceptacionConsentimientoBizumID([AliasAs("idOperacion")] Guid idOperacion)
    {
        await PreExecute();

        return new ObtenerJustificanteAceptacionConsentimientoBizumIDResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "Justificante_Aceptacion_Consentimiento_BizumID",
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }
}
