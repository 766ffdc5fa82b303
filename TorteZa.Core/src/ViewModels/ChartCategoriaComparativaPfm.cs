/*
 * Carries one category's two compared totals and their net, each as a number and as a display
 * string, plus a highlight flag for the first total and a discreet-amount text.
 */
namespace TorteZa.Core.ViewModels
{
    public class ChartCategoriaComparativaPfm : ParcialBaseViewModel
    {
        public int CategoriaId { get; set; }
        public string Categoria { get; set; }
        public double TotalPrimero { get; set; }
        public double TotalSegundo { get; set; }
        public double Neto { get; set; }
        public string TotalPrimeroString { get; set; }
        public string NetoString { get; set; }
        public string TotalSegundoString { get; set; }

        public bool PrimeroResaltado { get; set; }

        private bool _importeDiscretoVisible = false;

        public string ImporteDiscreto { get; set; }
        /// <summary>
        /// Unlike the plain auto-properties around it, this flag is set through SetProperty and
        /// starts false.
        /// </summary>
        public bool ImporteDiscretoVisible
        {
            get { return _importeDiscretoVisible; }
            set { SetProperty(ref _importeDiscretoVisible, value); }
        }
    }
}
