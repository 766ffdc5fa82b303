/*
 * Pairs a map centre position with an integer distance value.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class CuadroTalleresRegion
    {
        public MapaPosicion Centro { get; set; }

        public int Distancia { get; set; }
    }
}
