/*
 * Map area defined by a center position and an integer distance.
 */
namespace TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial
{
    using TorteZa.Core.Models;

    public class CuadroTalleresRegion
    {
        public MapaPosicion Centro { get; set; }
        public int Distancia { get; set; }
    }
}
