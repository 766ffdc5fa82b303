/*
 * Holds one return figure for a fund: a title with an optional percentage, exposed as display
 * text.
 */
namespace TorteZa.Core.ViewModels
{
    public class RentabilidadFondoItemViewModel : ParcialBaseViewModel
    {
        string _titulo;
        decimal? _porcentaje;
        public string Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                SetProperty(ref _titulo, value);
            }
        }

        public decimal? Porcentaje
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
                // A missing percentage gives null rather than a lone ' %', so a bound label stays
                // blank; otherwise -1.3 becomes '-1.3 %' in the current culture.
                if (Porcentaje == null) return null;
                return $"{Porcentaje} %";
            }
        }
    }
}
