/*
 * Declares asynchronous accept, reject and receipt calls for Bizum online merchant payment
 * requests.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;

namespace TorteZa.Core.JaltatixManagers;

public interface IRequestToPayManager
{
    /// <summary>
    /// Takes the payment fields individually, with the operation id as a string; the receipt call
    /// takes the operation id as a Guid.
    /// </summary>
    Task<IniciarOperacionResponse> IniciarAceptacionPagoEnComercioOnLine(string idOperacion, string concepto, decimal importe, string cuentaIban, string idTransaccionExtremoAExtremo, string nombreComercio);
    Task<FinalizarAceptacionPagoEnComercioOnlineResponse> FinalizarAceptacionPagoEnComercioOnLine(FinalizarOperacionRequest request);
    /// <summary>
    /// Rejection is a single call returning AnularPagoBizumR2PResponse, with no separate finish
    /// step.
    /// </summary>
    Task<AnularPagoBizumR2PResponse> RechazarOperacion(string idOperacion, string concepto, decimal importe);
    Task<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse> ObtenerJustificanteAceptacionPagoEnComercioOnline(Guid idOperacion);
}
