/*
 * Request naming, by Guid, the pending periodic-order modification operation to continue.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class ContinuarPendienteModificacionPeriodicaRequest
	{
		public Guid IdOperacion { get; set; }

	}
}
