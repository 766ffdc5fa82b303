/*
 * Three strings, Modalidad, Poblacion and Tipo, that select the contracting documents.
 */
namespace TorteZa.Core.Models;

public class SegurosContratacionDocumentosRequest
{
	public string Modalidad { get; set; }

	public string Poblacion { get; set; }

	public string Tipo { get; set; }

	public SegurosContratacionDocumentosRequest()
	{
	}
}
