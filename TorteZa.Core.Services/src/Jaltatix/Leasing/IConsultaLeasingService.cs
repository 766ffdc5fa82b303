/*
 * Refit client with one GET that returns the leasing detail for a product number, which Refit
 * URL-escapes into the route.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Leasing;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Leasing;
public interface IConsultaLeasingService
{
    [Get("/api/financiacion/leasing/consulta/{numeroProducto}/detalle")]
    Task<ObtenerDetalleProductoLeasingResponse> ObtenerDetalleProductoLeasing(
        [AliasAs("numeroProducto")]string numeroProducto);
}
