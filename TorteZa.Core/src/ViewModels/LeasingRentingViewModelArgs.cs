/*
 * Adds a settable Numero string to the base view-model arguments.
 */
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class LeasingRentingViewModelArgs : BaseViewModelArgs
    {
        public string Numero { get; set; }
    }
}
