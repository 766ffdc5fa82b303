/*
 * Request for glass repair workshops near a point; the coordinates travel as strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresRoturaLunasRequest
    {
        public string PuntoX { get; set; } = default!;
        public string PuntoY { get; set; } = default!;
    }
}
