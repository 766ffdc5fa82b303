/*
 * Declares an empty argument class with no properties, so it carries no data.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaOperacionesPendientesFirmaViewModelArgs
    {
    }
}
