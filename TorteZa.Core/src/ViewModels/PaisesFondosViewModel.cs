/*
 * Holds one country row of a fund breakdown: flag icon name, ISO code, country name and a
 * percentage, each stored through SetProperty.
 */
namespace TorteZa.Core.ViewModels
{
    public class PaisesFondosViewModel : ParcialBaseViewModel
    {
        string _IconoBandera;
        public string IconoBandera
        {
            get
            {
                return _IconoBandera;
            }
            set
            {
                SetProperty(ref _IconoBandera, value);
            }
        }
        string _CodigoIso;
        public string CodigoIso
        {
            get
            {
                return _CodigoIso;
            }
            set
            {
                SetProperty(ref _CodigoIso, value);
            }
        }
        string _NombrePais;
        public string NombrePais
        {
            get
            {
                return _NombrePais;
            }
            set
            {
                SetProperty(ref _NombrePais, value);
            }
        }
        decimal _porcentaje;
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
                // Interpolation formats the decimal with the current culture and keeps its scale,
                // so 12.50 reads '12.50 %' or '12,50 %' depending on culture.
                return $"{Porcentaje} %";
            }
        }
    }
}
