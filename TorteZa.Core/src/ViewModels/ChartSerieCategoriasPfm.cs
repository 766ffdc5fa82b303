using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Groups category entries into one chart series under a name.
    /// </summary>
    public class ChartSerieCategoriasPfm
    {
        public string Nombre { get; set; }
        public IEnumerable<ChartCategoriaPfm> Valores { get; set; }
    }
}
