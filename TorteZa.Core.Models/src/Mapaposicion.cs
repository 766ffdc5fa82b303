/*
 * A map position given as latitude and longitude in double precision.
 */
namespace TorteZa.Core.Models
{
    public class MapaPosicion
    {
        public double Latitud { get; set; }

        public double Longitud { get; set; }
    }
}
