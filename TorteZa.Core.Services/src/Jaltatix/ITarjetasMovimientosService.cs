using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Interfaz para el servicio de movimientos de Tarjetas
/// </summary>
public interface ITarjetasMovimientosService
{
    /// <summary>
    /// Obtiene tarjeta movimientos
    /// </summary>
    /// <param name="request">Requerimientos del método</param>
    /// <returns>Respuesta con los movimientos de tarjeta</returns>
    [Get("/api/Tarjetas/{idTarjeta}/movimientos")]
    Task<GetTarjetaMovimientosResponse> GetTarjetaMovimientos([Query] GetTarjetaMovimientosRequest request, [AliasAs("idTarjeta")] string idTarjeta);

    /// <summary>
    /// Obtiene el movimiento de una tarjeta y lo devuelve como un byte array
    /// </summary>
    /// <param name="request"></param>
    /// <returns>Respuesta con los movimientos de tarjeta en un archivo adjunto</returns>
    [Post("/api/tarjetas/movimientos/descarga")]
    Task<ObtenerDocumentoMovimientosTarjetaResponse> ObtenerDocumentoMovimientosTarjeta([Body] ObtenerDocumentoMovimientosTarjetaRequest request);
}
