using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Pairs a series name with the distribution periods it plots.
    /// </summary>
    public class ChartSerieDistribucionesPfm
    {
        public string Nombre { get; set; }
        public IEnumerable<ChartDistribucionPfm> Valores { get; set; }
    }
}
