/*
 * Request for one account-transfer movement's detail by operation Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
    public partial class GetDetalleMovimientoTraspasoRequest
    {
		public Guid IdOperacion { get; set; }

	}
}
