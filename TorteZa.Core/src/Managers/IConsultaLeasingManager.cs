using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Leasing;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers;

/// <summary>
/// Consulta de información del Leasing
/// </summary>
public interface IConsultaLeasingManager
{
    /// <summary>
    /// Obtiene el detalle de un producto Leasing, a partir de su número de producto
    /// </summary>
    Task<ObtenerDetalleProductoLeasingResponse> ObtenerDetalleProductoLeasing([AliasAs("numeroProducto")] string numeroProducto);
}
