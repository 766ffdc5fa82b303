/*
 * Request to start removing a card round-up, identified by goal id and round-up id, with the
 * creator's name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarEliminacionRedondeoTarjetaRequest
    {
		public string NombreCreador { get; set; }
		public Guid IdMeta { get; set; }
		public Guid IdRedondeoTarjeta { get; set; }

	}
}
