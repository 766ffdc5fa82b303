/*
 * Card round-up saving method. RedondeoTarjetaBase holds the goal id, an optional start date, the
 * card PANs, the destination IBAN and the multiplier. RedondeoTarjeta adds control data and
 * implements IMetodoAhorro.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
	public class RedondeoTarjetaBase
	{
		#region Meta
		[Required]
		public Guid IdMeta { get; set; }
		#endregion

		#region Inicio relacion
		public DateTime? FechaComienzo { get; set; }
		#endregion

		#region Relacion
		/// <summary>
		/// Required on a list rejects only null, so an empty list of PANs still passes validation.
		/// </summary>
		[Required]
		public System.Collections.Generic.List<string> PanTarjetasOrigen { get; set; }
		[Required]
		public string CuentaMetasDestinoIban { get; set; }
		[Required]
		public decimal FactorMultiplicador { get; set; }
		#endregion
	}

	public class RedondeoTarjeta : RedondeoTarjetaBase, IMetodoAhorro
	{
		#region Control
		public Guid Id { get; set; }
		/// <summary>
		/// Read-only and computed, so it always returns RedondeoTarjeta.
		/// </summary>
		public TipoMetodoAhorro Tipo => TipoMetodoAhorro.RedondeoTarjeta;
		public EstadoMetodoAhorro Estado { get; set; }
		public DateTime FechaCreacion { get; set; }
		public DateTime? FechaModificacion { get; set; }
		public decimal? Acumulado { get; set; }
		#endregion
	}
}
