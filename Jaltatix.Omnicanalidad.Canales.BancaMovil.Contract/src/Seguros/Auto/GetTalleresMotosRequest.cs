/*
 * Request for motorcycle workshops around a point, sent as PuntoX and PuntoY strings, within a
 * province.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresMotosRequest
    {
        public string PuntoX { get; set; } = default!;
        public string PuntoY { get; set; } = default!;
        public string Provincia { get; set; } = default!;
    }
}
