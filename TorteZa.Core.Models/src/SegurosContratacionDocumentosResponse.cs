/*
 * BackendResult returning InformacionPrevia and Condiciones as text, along with raw Documento
 * bytes that may be null.
 */
namespace TorteZa.Core.Models;

public class SegurosContratacionDocumentosResponse : BackendResult
{
	public string InformacionPrevia { get; set; }

	public string Condiciones { get; set; }

	public byte[] Documento { get; set; }

	public SegurosContratacionDocumentosResponse()
	{
	}
}
