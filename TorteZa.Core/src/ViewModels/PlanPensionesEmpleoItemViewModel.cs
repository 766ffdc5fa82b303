/*
 * Selectable plan entry in which every property, Seleccionado included, goes through SetProperty,
 * so a bound view can follow changes made after the item is created.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanPensionesEmpleoItemViewModel : ParcialBaseViewModel
    {
        #region Propiedades

        private string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        private string _CodigoPlan;
        public string CodigoPlan
        {
            get { return _CodigoPlan; }
            set { SetProperty(ref _CodigoPlan, value); }
        }

        private string _NombreAbreviado;
        public string NombreAbreviado
        {
            get { return _NombreAbreviado; }
            set { SetProperty(ref _NombreAbreviado, value); }
        }

        private AmountViewModel _Importe;
        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }
        /// <summary>
        /// Nothing here clears other items when this is set; keeping a single selection is up to
        /// the code that owns the list.
        /// </summary>
        private bool _Seleccionado;
        public bool Seleccionado
        {
            get { return _Seleccionado; }
            set { SetProperty(ref _Seleccionado, value); }
        }

        #endregion
    }
}
