/*
 * BackendResult listing policy details as KeyValueString pairs in InfoSeguro, which is null until
 * set.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class SegurosDetalleBancaResponse : BackendResult
{
	public IEnumerable<KeyValueString> InfoSeguro { get; set; }

	public SegurosDetalleBancaResponse()
	{
	}
}
