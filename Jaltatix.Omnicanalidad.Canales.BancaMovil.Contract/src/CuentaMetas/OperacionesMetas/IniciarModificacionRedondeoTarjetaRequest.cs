/*
 * Request to start changing an existing card round-up. It repeats the creation fields and adds
 * IdRedondeoTarjeta to select the round-up.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarModificacionRedondeoTarjetaRequest
    {
		public Guid IdRedondeoTarjeta { get; set; }
		#region Meta
		public Guid IdMeta { get; set; }
		#endregion

		#region Inicio relacion
		public string NombreUsuario { get; set; }
		public DateTime? FechaComienzo { get; set; }
		#endregion

		#region Relacion
		public List<string> PanTarjetasOrigen { get; set; }
		/// <summary>
		/// This is named IbanCuentaDestino here but CuentaMetasDestinoIban in RedondeoTarjetaBase,
		/// so copying between the two cannot rely on matching names.
		/// </summary>
		public string IbanCuentaDestino { get; set; }
		public decimal FactorMultiplicador { get; set; }
		#endregion
	}
}
