/*
 * Declares a Refit client with one GET whose product id is placed in the URL path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Renting;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Renting;

public interface IConsultaRentingService
{
    #region GET

    /// <summary>
    /// Refit URL-escapes the string before inserting it, so a value containing "/" stays in one
    /// path segment.
    /// </summary>
    [Get("/api/financiacion/renting/consulta/{idProducto}/detalle")]
    Task<GetDetalleRentingResponse> GetDetalleRenting([AliasAs("idProducto")] string idProducto);

    #endregion
}
