/*
 * Simulates the Bizum person-to-person service with canned data. Each method awaits PreExecute
 * from the base class and then returns a successful response built from fixed values, taking only
 * phone numbers, names or references from the beneficiaries it is given. The three list methods
 * (request, confirm and analyze) emit one entry per input beneficiary and number the assigned
 * reference by position. Sending a payment takes two calls that share state:
 * IniciarOperacionEnvioPagoBizum stores the request's beneficiaries in an instance field, and
 * FinalizarOperacionEnvioPagoBizum later reads that field, so it must run on the same instance
 * after an initiate call. The remaining methods ignore their input and return fixed or
 * clock-relative values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Implements IBizumEntreParticularesService on top of BaseServiceDemo; the only per-instance state
/// is RequestBeneficiarios.
/// </summary>
public class BizumEntreParticularesServiceDemo : BaseServiceDemo, IBizumEntreParticularesService
{

    /// <summary>
    /// Beneficiaries from the last IniciarOperacionEnvioPagoBizum call. The field holds a reference
    /// to the request's own list rather than a copy, so later changes to that list show up here. It
    /// stays null until that method runs, and each later call replaces it.
    /// </summary>
    private List<BeneficiarioEnvioPagoBizum> RequestBeneficiarios;

    /// <summary>
    /// Builds one SolicitudPago per entry of request.Beneficiarios, in input order. An empty list
    /// yields an empty InformacionSolicitud with EstadoOperacion still Correcto, and a null list
    /// makes the foreach throw NullReferenceException.
    /// </summary>
    public async Task<SolicitudPagoBizumResponse> SolicitudPagoBizum([Body] SolicitudPagoBizumRequest request)
    {
        await PreExecute();

        SolicitudPagoBizumResponse result = new SolicitudPagoBizumResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            EstadoOperacion = EstadoOperacionSolicitudPago.Correcto,
            InformacionSolicitud = new List<SolicitudPago> { }
        };

        // Aliases are picked by position with i % 3, so the fourth beneficiary (i = 3) reuses the
        // first alias and the fifth (i = 4) gets the second.
        List<string> aliases = new List<string>
        {
            "Marta S. L.",
            "Pablo R. D.",
            "Hugo T. V."
        };

        // Base reference; appending the loop index gives each entry its own value, e.g. i = 0
        // gives "QNP3VGCVJ20" and i = 12 gives "QNP3VGCVJ212".
        string ReferenciaOperacionAsignada = "QNP3VGCVJ2";

        int i = 0;

        foreach(var beneficiario in request.Beneficiarios)
        {
            // Every entry has the same fields except the reference, alias and phone, and the
            // amount is always 2.75 whatever the request holds. The request phone gets "+34-"
            // prepended as is, so "600000000" becomes "+34-600000000".
            SolicitudPago solicitudPago = new SolicitudPago()
            {
                 IdTransaccionExtremoAExtremo = "13260802493943440613153583862165294",
                 IdTransaccion = "20240424072024BNSPJ",
                 ReferenciaOperacionAsignada = (ReferenciaOperacionAsignada+$"{i}"),
                 TipoPagoAlias = AliasPagoType.None,
                 ImporteOperacion = 2.75M,
                 AliasOrdenante = aliases[i%3],
                 MovilOrdenante = "+34-" + beneficiario.Movil,
                 EmailOrdenante = "demo1@mail.example",
                 IBANOrdenante = "",
                 BICOrdenante = "",
                 NombreBeneficiario = "Marta Sanchez Lopez",
                 MovilBeneficiario = "",
                 EmailBeneficiario = "",
                 IBANBeneficiario = "ES124321551234567890",
                 ConceptoCecabankInformacion = "Loteria",
                 EstadoSolicitud = "",
                 EstadoOrdenante = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                 EstadoBeneficiario = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                 IdFotografiaOrdenante = "CAZRES2ZXXX12345678",
                 IdFotografiaBeneficiario = "",
                 BeneficiarioPrvtId = "87654321",
                 BeneficiarioPrvtIdSchmeNm = "IDBE",
                 OrdenantePrvtIdSchmeNm = "",
                 OrdenantePrvtId = "",
                 BICBeneficiario = "CAZRES2ZXXX",
                 UsuarioActivo = true
            };

            result.InformacionSolicitud.Add(solicitudPago);
            // i is advanced only after the entry is added, so the first entry uses index 0 for
            // both the reference suffix and the alias.
            i++;
        }

        return result;
    }

    /// <summary>
    /// Follows the same pattern as SolicitudPagoBizum but reads request.BeneficiarioPago. It copies
    /// each beneficiary's Nombre as well as Movil, uses no alias list and sets no UsuarioActivo.
    /// Because it uses the same base-plus-index numbering, the same position yields the same
    /// reference in both methods.
    /// </summary>
    public async Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudPagoBizum([Body] ConfirmarSolicitudPagoBizumRequest request)
    {
        await PreExecute();

        ConfirmarSolicitudPagoBizumResponse result = new ConfirmarSolicitudPagoBizumResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            EstadoOperacion = EstadoOperacionSolicitudPago.Correcto,
            ConfirmacionSolicitud = new List<ConfirmarSolicitudPago> { }
        };

        int i = 0;
        string ReferenciaOperacionAsignada = "QNP3VGCVJ2";

        foreach(var b in request.BeneficiarioPago)
        {
            ConfirmarSolicitudPago confirmarSolicitud = new ConfirmarSolicitudPago {
                IdTransaccionExtremoAExtremo = "13260802493943440613153583862165294",
                IdTransaccion = "20240424072024BNSPJ",
                ReferenciaOperacionAsignada = (ReferenciaOperacionAsignada + $"{i}"),
                TipoPagoAlias = AliasPagoType.None,
                ImporteOperacion = 2.75M,
                NombreOrdenante = b.Nombre,
                MovilOrdenante = "+34-" + b.Movil,
                EmailOrdenante = "demo1@mail.example",
                IBANOrdenante = "",
                BICOrdenante = "",
                NombreBeneficiario = "Marta Sanchez Lopez",
                MovilBeneficiario = "",
                EmailBeneficiario = "",
                IBANBeneficiario = "ES124321551234567890",
                ConceptoCecabankInformacion = "Loteria",
                EstadoSolicitud = "",
                EstadoOrdenante = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                EstadoBeneficiario = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                IdFotografiaOrdenante = "CAZRES2ZXXX12345678",
                IdFotografiaBeneficiario = "",
                BeneficiarioPrvtId = "87654321",
                BeneficiarioPrvtIdSchmeNm = "IDBE",
                OrdenantePrvtIdSchmeNm = "",
                OrdenantePrvtId = "",
                BICBeneficiario = "CAZRES2ZXXX"
            };

            result.ConfirmacionSolicitud.Add(confirmarSolicitud);
            i++;
        }

        return result;
    }

    /// <summary>
    /// For each beneficiary, adds an AnalizarPago to InformacionSolicitud and a
    /// BeneficiarioAceptarPagoMultipleDto to BeneficiariosAnalizados. The two records share the
    /// position-numbered reference and the fixed transaction ids, so both lists have the same
    /// length and order as request.Beneficiarios.
    /// </summary>
    public async Task<AnalizarPagoBizumResponse> AnalizarPagoBizum([Body] AnalizarPagoBizumRequest request)
    {
        await PreExecute();

        AnalizarPagoBizumResponse result = new AnalizarPagoBizumResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            EstadoOperacion = EstadoOperacionSolicitudPago.Correcto,
            InformacionSolicitud = new List<AnalizarPago>{},
            BeneficiariosAnalizados = new List<BeneficiarioAceptarPagoMultipleDto> { }
        };

        List<string> aliases = new List<string>
        {
            "Marta S. L.",
            "Pablo R. D.",
            "Hugo T. V."
        };

        string ReferenciaOperacionAsignada = "QNP3VGCVJ2";

        int i = 0;

        // Only beneficiario.Movil is read, and it is copied unchanged here, without the "+34-"
        // prefix used in the other list methods.
        foreach(var beneficiario in request.Beneficiarios)
        {
            AnalizarPago analizarPago = new AnalizarPago
            {
                 IdTransaccionExtremoAExtremo = "13260870772243017784623519701707513",
                 IdTransaccion = "20240424073146M9XLF",
                 ReferenciaOperacionAsignada = (ReferenciaOperacionAsignada + $"{i}"),
                 TipoPagoAlias = AliasPagoType.None,
                 ImporteOperacion = 2.75M,
                 NombreOrdenante = "Carlos Moreno Diaz",
                 MovilOrdenante = "",
                 EmailOrdenante = "",
                 BICOrdenante = "CAZRES2ZXXX",
                 AliasBeneficiario = aliases[i%3],
                 MovilBeneficiario = beneficiario.Movil,
                 EmailBeneficiario = "demo2@mail.example",
                 ConceptoCecabankInformacion = "Loteria",
                 EstadoSolicitud = "",
                 EstadoOrdenante = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                 EstadoBeneficiario = EstadosOrdenanteBeneficiario.EnviadoCorrectamente,
                 IdFotografiaOrdenante = "",
                 IdFotografiaBeneficiario = "CAZRES2ZXXX78945612",
                 UsuarioActivo = true
            };

            result.InformacionSolicitud.Add(analizarPago);

            BeneficiarioAceptarPagoMultipleDto beneficiarioAceptarPago = new BeneficiarioAceptarPagoMultipleDto
            {
                Nombre = "Marta Sanchez Lopez",
                Movil = beneficiario.Movil,
                IdTransaccion = "20240424073146M9XLF",
                IdTransaccionExtremoAExtremo = "13260870772243017784623519701707513",
                ReferenciaOperacionAsignada = (ReferenciaOperacionAsignada + $"{i}"),
                UsuarioActivo = true
            };

            result.BeneficiariosAnalizados.Add(beneficiarioAceptarPago);

            i++;
        }

        return result;
    }

    /// <summary>
    /// Stores the beneficiaries for FinalizarOperacionEnvioPagoBizum and returns a new random GUID
    /// as IdOperacion on each call. The id is not kept, so nothing later compares it with one
    /// passed in.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarOperacionEnvioPagoBizum([Body] IniciarOperacionEnvioPagoBizumRequest request)
    {
        await PreExecute();

        // Must run before FinalizarOperacionEnvioPagoBizum on the same instance; a second call
        // overwrites the list from the first.
        this.RequestBeneficiarios = request.Beneficiarios;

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
    /// Ignores the request and answers for the beneficiaries saved by the last
    /// IniciarOperacionEnvioPagoBizum call. It echoes each one's Nombre, Movil and
    /// ReferenciaOperacionAsignada (as RefId), and EstadoFirma is always Firmado.
    /// </summary>
    public async Task<FinalizarOperacionEnvioPagoBizumResponse> FinalizarOperacionEnvioPagoBizum([Body] FinalizarOperacionRequest request)
    {
        await PreExecute();

        FinalizarOperacionEnvioPagoBizumResponse result = new FinalizarOperacionEnvioPagoBizumResponse
        {
            EstadoFirma =EstadoFirma.Firmado,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
            RespuestaBeneficiarios = new List<BeneficiarioOperacionResponseDto>()
        };


        int i = 0;


        // If IniciarOperacionEnvioPagoBizum has not run on this instance, the field is null and
        // the foreach throws NullReferenceException.
        foreach(var b in this.RequestBeneficiarios)
        {
            BeneficiarioOperacionResponseDto beneficiario = new BeneficiarioOperacionResponseDto
            {
                 Nombre = b.Nombre,
                 Movil = b.Movil,
                 Email = "",
                 EstadoOperacion2388 = EstadoOperacionSolicitudPago.Correcto,
                 EstadoOperacion2387 = EstadoOperacionSolicitudPago.Correcto,
                 EndToEndId = "13461010735520502535244553706084395",
                 TxId = "202405171128089D6CT",
                 RefId = b.ReferenciaOperacionAsignada
            };

            result.RespuestaBeneficiarios.Add(beneficiario);

            i++;
        }

        return result;
    }


    /// <summary>
    /// idOperacion is not used. The receipt bytes are decoded from DemoConstants.FicheroDemoBase64
    /// on every call, so each response gets a new array.
    /// </summary>
    public async Task<ObtenerJustificanteOperacionEnvioPagoBizumResponse> ObtenerJustificanteOperacionEnvioPagoBizum([AliasAs("idOperacion")] Guid idOperacion)
    {
        await PreExecute();

        return new ObtenerJustificanteOperacionEnvioPagoBizumResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "Justificante_Envio_Pago_Bizum",
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }


    /// <summary>
    /// Reports the cancellation as successful with fixed identifiers, whatever the request
    /// contains.
    /// </summary>
    public async Task<AnularSolicitudPagoBizumResponse> AnularSolicitudPagoBizum([Body] AnularSolicitudPagoBizumRequest request)
    {
        await PreExecute();

        return new AnularSolicitudPagoBizumResponse
        {
            Resultado = true,
            IdTransaccionExtremoAExtremo = "13191898740904827914173581322652681",
            ReferenciaOperacionAsignadaOriginal = "QNH3RJUZWF",
            IdTransaccionOriginal = "122223123212312312",
            Rejected = false
        };
    }

    
    /// <summary>
    /// Returns a fixed refund result; FechaMensaje is one day before the local time of the call.
    /// </summary>
    public async Task<DevolucionBizumPagadoResponse> DevolucionBizumPagado([Body] DevolucionBizumPagadoRequest request)
    {
        await PreExecute();

        return new DevolucionBizumPagadoResponse
        {
            BicOrdenante = "BicOrdenanteDemo",
            EstadoOperacion = EstadoOperacionSolicitudPago.Correcto,
            FechaMensaje = DateTime.Now.AddDays(-1),
            IdentificacionMensaje = "1234",
            IdTransacccionExtremoAExtremoPPII = "NOTPROVIDED",
            IdTransaccion = "12334234234234232232342",
            MensajeOriginalOperacion = "MensajeOriginalOperacionDemo",
            ReferenciaOperacionAsignada = "QNH3RJUZWF",
            Rejected = false
        };
    }

    /// <summary>
    /// The response is built before PreExecute is awaited, so its timestamps are taken first.
    /// FechaValidez is five minutes after the moment it is read, and each DateTime.Now is read
    /// separately, so the three dates may differ by a few ticks.
    /// </summary>
    public async Task<SolicitarQrSelaeResponse> SolicitarQrSelae([Body] SolicitarQrSelaeRequest request)
    {
       SolicitarQrSelaeResponse response = new SolicitarQrSelaeResponse
        {
            BicEntidad = "CAZRES2ZXXX",
            CodigoQr = "hQVDUFYwMWEYYxYCAgEABBCDAa3lkvZENalBpwLEC14A",
            Estado = EstadoOperacionSolicitudPago.Correcto,
            FechaCreacion = DateTime.Now,
            FechaCreacionMensaje = DateTime.Now,
            FechaValidez = DateTime.Now.AddMinutes(5),
            IdCodigoQr = "",
            IdInternoClienteParaBanco = "12456789",
            IdMensaje = "3002549958005",
            IdMensajeOriginal = "3002549958005",
            TipoDatoACargar = "QR",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        // Task.FromResult wraps an already built value, so awaiting it just yields response.
        return await Task.FromResult(response);
    }
}
