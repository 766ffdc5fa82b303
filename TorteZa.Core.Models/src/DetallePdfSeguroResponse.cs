/*
 * BackendResult carrying document bytes in Documento, which stays null until assigned.
 */
namespace TorteZa.Core.Models;

public class DetallePdfSeguroResponse : BackendResult
{
	public byte[] Documento { get; set; }

	public DetallePdfSeguroResponse()
	{
	}
}
