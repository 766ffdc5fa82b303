/*
 * Request for bodywork workshops near a point, sent as PuntoX and PuntoY strings, within a
 * province, with a flag for premium bodywork.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresCarroceriaRequest
    {
        public bool CarroceriaPremium { get; set; }
        public string PuntoX { get; set; } = default!;
        public string PuntoY { get; set; } = default!;
        public string Provincia { get; set; } = default!;
    }
}
