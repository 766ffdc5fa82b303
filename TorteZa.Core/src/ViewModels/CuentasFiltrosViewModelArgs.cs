/*
 * Navigation argument carrying just an account number for the filters screen.
 */
namespace TorteZa.Core.ViewModels
{
	public class CuentasFiltrosViewModelArgs
	{
		public string NumeroCuenta { get; set; }
	}
}
