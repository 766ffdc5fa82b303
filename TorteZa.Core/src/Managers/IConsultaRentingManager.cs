using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Renting;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers;

/// <summary>
/// Información sobre el Renting
/// </summary>
public interface IConsultaRentingManager
{
    /// <summary>
    /// Obtiene el detalle del renting de un vehículo
    /// </summary>
    Task<GetDetalleRentingResponse> GetDetalleRenting([AliasAs("idProducto")] string idProducto);
}
