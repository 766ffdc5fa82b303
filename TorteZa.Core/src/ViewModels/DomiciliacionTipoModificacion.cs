/*
 * Kinds of change to a direct debit: modify or cancel.
 */
namespace TorteZa.Core.ViewModels
{
    public enum DomiciliacionTipoModificacion
    {
        Modificar,
        Cancelar
    }
}
