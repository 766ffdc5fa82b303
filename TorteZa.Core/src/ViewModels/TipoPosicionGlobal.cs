namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Product groups of the global position, by the names that the position service takes.
    /// </summary>
    public enum TipoPosicionGlobal
    {
        Inversion_PLANES_PENSION
    }
}
