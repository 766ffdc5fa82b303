/*
 * Fixes the base's second type argument to bool, leaving only TParameter open.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BaseOperativesViewModel<TParameter> : BaseOperativesViewModel<TParameter, bool>
    {
    }
}
