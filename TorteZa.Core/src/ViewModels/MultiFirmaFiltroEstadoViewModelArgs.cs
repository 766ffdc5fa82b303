namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Opens the state filter of the pending signatures: the states it offers and those already
    /// picked.
    /// </summary>
    public class MultiFirmaFiltroEstadoViewModelArgs
    {
        public List<string> Estados { get; set; }
        public List<string> EstadosSeleccionados { get; set; }
    }
}
