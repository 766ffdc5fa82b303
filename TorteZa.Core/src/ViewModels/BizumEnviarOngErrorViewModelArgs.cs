/*
 * Holds one settable error message string on top of BaseViewModelArgs.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
	public class BizumEnviarOngErrorViewModelArgs : BaseViewModelArgs
	{
		public string MensajeError { get; set; }
	}
}
