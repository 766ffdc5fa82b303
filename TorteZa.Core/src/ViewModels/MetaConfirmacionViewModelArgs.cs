/*
 * Navigation arguments that add an operation identifier to the base view model arguments.
 */
namespace TorteZa.Core.ViewModels
{
	public class MetaConfirmacionViewModelArgs:BaseViewModelArgs
	{
		public string IdOperacion { get; set; }
	}
}
