using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Pairs a series name with its ranked entries. Replacing the whole entry sequence goes through
    /// SetProperty, while the name is a plain auto-property.
    /// </summary>
    public class ChartSerieRankingPfm : ParcialBaseViewModel
    {
        private IEnumerable<ChartRankingPfm> _valores;

        public string Nombre { get; set; }
        public IEnumerable<ChartRankingPfm> Valores
        {
            get { return _valores; }
            set { SetProperty(ref _valores, value); }
        }
    }
}
