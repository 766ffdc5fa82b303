/*
 * Argument type for the welcome view model, adding nothing to BaseViewModelArgs.
 */
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
	public class PrecotizadoHogarWelcomeViewModelArgs : BaseViewModelArgs
	{
        public PrecotizadoHogarWelcomeViewModelArgs() : base()
        {

        }
    }
}
