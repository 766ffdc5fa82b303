/*
 * Holds one ranked chart entry: an id, a Comercio string, a total as a number and as a string, and
 * a radius with X and Y coordinates. Only the discreet-amount visibility flag goes through
 * SetProperty, and it starts false.
 */
namespace TorteZa.Core.ViewModels
{
    public class ChartRankingPfm : ParcialBaseViewModel
    {
        public int Id { get; set; }
        public string Comercio { get; set; }
        public double Total { get; set; }
        public string TotalString { get; set; }
        public double Radio { get; set; }
        public double X { get; set; }
        public double Y { get; set; }

        private bool _importeDiscretoVisible = false;

        public string ImporteDiscreto { get; set; }
        public bool ImporteDiscretoVisible
        {
            get { return _importeDiscretoVisible; }
            set { SetProperty(ref _importeDiscretoVisible, value); }
        }
    }
}
