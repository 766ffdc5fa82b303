using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Pairs a series name with its sequence of chart data points.
    /// </summary>
    public class ChartSeriePfm
    {
        public string Nombre { get; set; }
        public IEnumerable<ChartDataPointPfm> Valores { get; set; }
    }
}
