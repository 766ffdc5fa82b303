/*
 * A map point as two optional doubles that are null when unknown.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class Coordenadas
    {
        public double? PuntoX { get; set; }
        public double? PuntoY { get; set; }
    }
}
