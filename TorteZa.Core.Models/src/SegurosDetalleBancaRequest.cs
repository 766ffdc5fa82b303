/*
 * Wraps one Seguro object as the subject of a detail request.
 */
namespace TorteZa.Core.Models;

public class SegurosDetalleBancaRequest
{
	public SeguroTalvotix Seguro { get; set; }

	public SegurosDetalleBancaRequest()
	{
	}
}
