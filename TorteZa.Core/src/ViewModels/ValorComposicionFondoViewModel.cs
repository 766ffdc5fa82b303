/*
 * Holds one named component of a fund's composition with its percentage and a display string.
 */
namespace TorteZa.Core.ViewModels
{
    public class ValorComposicionFondoViewModel : ParcialBaseViewModel
    {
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
                // Interpolation uses the current culture, so the decimal separator varies, and the
                // decimal's scale is kept.
                return $"{Porcentaje} %";
            }
        }

        /// <summary>
        /// These backing fields come after the properties that use them; member order has no effect
        /// in C#.
        /// </summary>
        string _nombre;
        decimal _porcentaje;
    }
}
