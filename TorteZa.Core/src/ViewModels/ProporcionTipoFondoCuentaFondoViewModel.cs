/*
 * Holds one named share of a fund account by fund type, with its percentage and a derived display
 * string.
 */
namespace TorteZa.Core.ViewModels
{
    public class ProporcionTipoFondoCuentaFondoViewModel : ParcialBaseViewModel
    {
        string _nombre;
        decimal _porcentaje;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                SetProperty(ref _nombre, value);
            }
        }

        public decimal Porcentaje
        {
            get
            {
                return _porcentaje;
            }
            set
            {
                SetProperty(ref _porcentaje, value);
            }
        }
        public string PorcentajeStr
        {
            get
            {
                // Computed on each read. The decimal keeps its own scale and the current culture's
                // separator, e.g. 7.50 shows as '7.50 %'.
                return $"{Porcentaje} %";
            }
        }
    }
}
