/*
 * Answers the online merchant payment service contract with fixed demo results for starting and
 * finishing a payment acceptance, cancelling a payment and fetching its receipt. Each method
 * awaits the inherited PreExecute and then returns a response built in code, so the request
 * arguments do not change the result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class PagoComercioOnlineServiceDemo : BaseServiceDemo, IPagoComercioOnlineService
{
    public async Task<FinalizarAceptacionPagoEnComercioOnlineResponse> FinalizarAceptacionPagoEnComercioOnLine([Body] FinalizarOperacionRequest request)
    {
        // The finished operation always reports an accepted signature and one beneficiary whose
        // two operation states are both OK.
        var response = new FinalizarAceptacionPagoEnComercioOnlineResponse
        {
            EstadoFirma = EstadoFirma.Aceptado,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de pago Comercio Online ha sido realizada satisfactoriamente",
            Beneficiarios = new List<BeneficiarioOperacionResponseDto>
            {
                new BeneficiarioOperacionResponseDto()
                {
                    Nombre = "Ana B.C.",
                    Movil = "+34-600000000",
                    Email = "",
                    EstadoOperacion2388 = EstadoOperacionSolicitudPago.OK,
                    EstadoOperacion2387 = EstadoOperacionSolicitudPago.OK,
                    EndToEndId = "13461010735520502535244553706084395",
                    TxId = "202405171128089D6CT",
                    RefId = "QUYYGTM39X"
                }
            }
        };

        // The prepared response is returned only after PreExecute completes, so an exception it
        // raises reaches the caller instead of the response.
        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionResponse> IniciarAceptacionPagoEnComercioOnLine([Body] IniciarAceptacionPagoEnComercioOnlineRequest request)
    {
        var response = new IniciarOperacionResponse()
        {
            Error = false,
            IdOperacion = Guid.NewGuid().ToString(),
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
            Rejected = false,
            RejectedMessage = string.Empty
        };
        
        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<AnularPagoBizumR2PResponse> AnularPagoComercioOnline([Body] AnularPagoBizumR2PRequest request)
    {
        // Here PreExecute runs before the response object is created, unlike the first two
        // methods, which makes no difference to the caller.
        await PreExecute();
        return new AnularPagoBizumR2PResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            Resultado = true
        };
    }

    public async Task<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse> ObtenerJustificanteAceptacionPagoEnComercioOnline([AliasAs("idOperacion")] Guid idOperacion)
    {
        await PreExecute();
        return new ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreJustificante = "Justificante_Aceptacion_PagoEnComercioOnline"
        };
    }
}
