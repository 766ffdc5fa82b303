/*
 * Holds one category's chart total as a number and as a display string, an upper-limit value, and
 * a discreet-amount text. Only the discreet-amount visibility flag goes through SetProperty, and
 * it starts false.
 */
namespace TorteZa.Core.ViewModels
{
    public class ChartCategoriaPfm : ParcialBaseViewModel
    {
        public int CategoriaId { get; set; }
        public string Categoria { get; set; }
        public double Total { get; set; }
        public string TotalString { get; set; }
        public double LimiteSuperior { get; set; }

        private bool _importeDiscretoVisible = false;

        public string ImporteDiscreto { get; set; }
        public bool ImporteDiscretoVisible
        {
            get { return _importeDiscretoVisible; }
            set { SetProperty(ref _importeDiscretoVisible, value); }
        }
    }
}
