/*
 * Office entry on a map that extends MapaPosicion with id, code, name, distance, category, a
 * Cajero flag and a detail object.
 */
namespace TorteZa.Core.Models
{
    public class Oficina : MapaPosicion
    {
        public string Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public double Distancia { get; set; }
        public TipoMapaCategoria Categoria { get; set; }
        public bool Cajero { get; set; }
        public MapaDetalle Detalle { get; set; }

        public Oficina()
        {
            Id = "";
        }

        /// <summary>
        /// Copies only Latitud and Longitud from the given position. Both constructors start Id as
        /// an empty string, not null.
        /// </summary>
        public Oficina(MapaPosicion position)
        {
            Id = "";
            Latitud = position.Latitud;
            Longitud = position.Longitud;
        }
    }
}
