/*
 * Request for the receipt of one account transfer, by its Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
	public partial class JustificanteTraspasoRequest
	{
		public Guid IdTraspaso { get; set; }

	}
}
