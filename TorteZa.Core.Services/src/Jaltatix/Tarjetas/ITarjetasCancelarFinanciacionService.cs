/*
 * Declares a Refit client with one GET keyed by an operation Guid that Refit writes into the URL
 * path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas;

public interface ITarjetasCancelarFinanciacionService
{
    #region GET

    [Get("/api/tarjetas/cancelar-financiacion/{idOperacion}/detalle")]
    Task<GetDetalleCancelarFinanciacionResponse> GetDetalleCancelarFinanciacion([AliasAs("idOperacion")] Guid idOperacion);

    #endregion
}
