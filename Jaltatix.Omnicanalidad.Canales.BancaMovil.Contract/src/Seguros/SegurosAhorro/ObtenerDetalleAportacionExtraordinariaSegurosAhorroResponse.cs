using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.SegurosAhorro
{
	/// <summary>
	/// NumeroContrato is a decimal, not a string; FechaEfecto, NumeroOperacion and Importe may be
	/// null when missing.
	/// </summary>
	public class ObtenerDetalleAportacionExtraordinariaSegurosAhorroResponse : BaseApiResponse
	{
		/// <summary>
		/// Id de la operación.
		/// </summary>
		public Guid IdOperacion { get; set; }

		/// <summary>
		/// Estado de la operación.
		/// </summary>
		public EstadoSegurosAhorro Estado { get; set; }

		/// <summary>
		/// Creador de la operación.
		/// </summary>
		public string UsuarioCreador { get; set; }

		/// <summary>
		/// Fecha de la operación.
		/// </summary>
		public DateTime FechaOperacion { get; set; }

		/// <summary>
		/// Número de contrato.
		/// </summary>
		public decimal NumeroContrato { get; set; }

		/// <summary>
		/// Tipo del seguro.
		/// </summary>
		public string TipoSeguro { get; set; }

		/// <summary>
		/// Modalidad.
		/// </summary>
		public string Modalidad { get; set; }

		/// <summary>
		/// Estado informativo del seguro.
		/// </summary>
		public string Situacion { get; set; }

		/// <summary>
		/// Fecha de.efecto
		/// </summary>
		public DateTime? FechaEfecto { get; set; }

		/// <summary>
		/// Número de operación opicenter.
		/// </summary>
		public decimal? NumeroOperacion { get; set; }

		/// <summary>
		/// Importe contratado.
		/// </summary>
		public decimal? Importe { get; set; }

		/// <summary>
		/// Lista de documentos adjuntos.
		/// </summary>
		public List<DocumentoAdj> DocumentosAdjuntos { get; set; }

		/// <summary>
		/// Lista de firmantes.
		/// </summary>
		public List<Firmante> Firmantes { get; set; }
	}
}
