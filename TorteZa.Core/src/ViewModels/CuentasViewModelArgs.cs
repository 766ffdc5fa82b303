/*
 * Argument object for a view model, carrying a product number that only code in the same assembly
 * can set.
 */
namespace TorteZa.Core.ViewModels
{
	public class CuentasViewModelArgs:BaseViewModelArgs
	{
		public string NumeroProducto { get; internal set; }
		public CuentasViewModelArgs () {
		}
	}
}
