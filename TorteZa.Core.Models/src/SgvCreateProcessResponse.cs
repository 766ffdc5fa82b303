/*
 * Holds only UrlProceso and, unlike most responses here, does not extend BackendResult.
 */
namespace TorteZa.Core.Models;

public class SgvCreateProcessResponse
{
	public string UrlProceso { get; set; }

	public SgvCreateProcessResponse()
	{
	}
}
