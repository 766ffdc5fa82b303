/*
 * Holds three string fields, Codigo, Nombre and Valor, with no behaviour.
 */
namespace TorteZa.Core.Models;

public class Contrato
{
	public string Codigo { get; set; }

	public string Nombre { get; set; }

	public string Valor { get; set; }

	public Contrato()
	{
	}
}
