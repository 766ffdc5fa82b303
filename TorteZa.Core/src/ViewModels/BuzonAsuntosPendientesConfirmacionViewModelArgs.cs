/*
 * Adds no members; the confirmation screen takes only the base arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class BuzonAsuntosPendientesConfirmacionViewModelArgs : BaseViewModelArgs
    {

    }
}
