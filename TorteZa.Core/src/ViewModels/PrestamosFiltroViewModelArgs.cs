using TorteZa.Core.ViewModels.Prestamos.Parcial;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Clase para representar los argumentos para el ViewModel de ModalPrestamosFiltro
    /// </summary>
    public class PrestamosFiltroViewModelArgs
    {
        /// <summary>
        /// Filtro actual aplicado
        /// </summary>
        public PrestamosFiltroItemViewModel Filtro { get; set; }
    }
}
