/*
 * Identifies a policy document by its NumPoliza, NumCert and RamoPol strings.
 */
namespace TorteZa.Core.Models;

public class DetallePdfSeguroRequest
{
	public string NumPoliza { get; set; }

	public string NumCert { get; set; }

	public string RamoPol { get; set; }

	public DetallePdfSeguroRequest()
	{
	}
}
