/*
 * Fixes the base's second type argument to bool, leaving only TParameter open.
 */
namespace TorteZa.Core.ViewModels
{
    public class BaseLocatizationViewModel<TParameter> : BaseLocatizationViewModel<TParameter, bool>
    {
    }
}
