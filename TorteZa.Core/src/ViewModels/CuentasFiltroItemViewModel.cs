/*
 * Pairs an account filter type with its display text.
 */
namespace TorteZa.Core.ViewModels
{
	public class CuentasFiltroItemViewModel
	{
		public TipoFiltroCuentas Tipo { get; set; }
		public string Text { get; set; }
	}
}
