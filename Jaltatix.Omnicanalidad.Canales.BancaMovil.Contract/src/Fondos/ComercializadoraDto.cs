/*
 * Holds three strings for a fund distributor: Denominacion, Entidad and Nif.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ComercializadoraDto
    {
        public string Denominacion { get; set; }
        public string Entidad { get; set; }
        public string Nif { get; set; }
    }
}
