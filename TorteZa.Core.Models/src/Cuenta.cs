/*
 * Account data holder; NumeroOrden is a non-nullable int, so it defaults to 0.
 */
namespace TorteZa.Core.Models;

public class Cuenta
{
	public string NumeroCuenta { get; set; }

	public string NumeroCuentaAlias { get; set; }

	public int NumeroOrden { get; set; }

	public string Alias { get; set; }

	public Cuenta()
	{
	}
}
