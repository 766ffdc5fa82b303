namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Opens the deletion of a pending operation: the operation picked in the pending list.
    /// </summary>
    public class MultiFirmaBorrarOperacionViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaSeleccionada { get; set; }
    }
}
