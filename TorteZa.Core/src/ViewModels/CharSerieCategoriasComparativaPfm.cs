/*
 * Holds the sequence of comparative category entries for one chart series.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CharSerieCategoriasComparativaPfm
    {
        public IEnumerable<ChartCategoriaComparativaPfm> Valores { get; set; }
    }
}
