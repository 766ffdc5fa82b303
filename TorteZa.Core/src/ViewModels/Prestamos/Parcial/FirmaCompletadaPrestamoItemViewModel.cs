/*
 * Plain data holder for three display strings (title, creator and date), with no behavior of its
 * own.
 */
namespace TorteZa.Core.ViewModels.Prestamos.Parcial
{
    public class FirmaCompletadaPrestamoItemViewModel
    {
        public string Titulo { get; set; }
        public string Creador { get; set; }
        public string Fecha { get; set; }
    }
}
