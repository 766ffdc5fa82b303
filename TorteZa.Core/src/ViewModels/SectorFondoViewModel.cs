
/*
 * Holds one sector of a fund's composition: name, percentage and two icon strings, IdIcono and
 * NombreIcono, which this class stores separately without linking them. Every setter goes through
 * SetProperty, while PorcentajeStr is computed on read.
 */
namespace TorteZa.Core.ViewModels
{
    public class SectorFondoViewModel : ParcialBaseViewModel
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
                // Appends ' %' to the decimal formatted with the current culture, keeping its
                // scale, so 3.20 shows as '3.20 %'.
                return $"{Porcentaje} %";
            }
        }

        string _idIcono;

        public string IdIcono
        {
            get
            {
                return _idIcono;
            }
            set
            {
                SetProperty(ref _idIcono, value);
            }
        }

        string _NombreIcono;

        public string NombreIcono
        {
            get
            {
                return _NombreIcono;
            }
            set
            {
                SetProperty(ref _NombreIcono, value);
            }
        }
        
    }
}
