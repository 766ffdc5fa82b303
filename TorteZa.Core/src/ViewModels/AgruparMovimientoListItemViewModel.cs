using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A row of the grouped deferral's movements list: the account movement and whether the user
    /// picked it to defer.
    /// </summary>
    public class AgruparMovimientoListItemViewModel : AgruparMovimientoItemViewModel
    {
        public Movimiento Movimiento { get; set; }

        public bool Seleccionado { get; set; }
    }
}
