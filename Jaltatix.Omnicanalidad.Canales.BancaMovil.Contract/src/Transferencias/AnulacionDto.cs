/*
 * Holds the data of a transfer cancellation: operation id, cancellation date and reason, state,
 * creator and orderer names, reference, transfer type and movement type.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class AnulacionDto
    {
		public string IdOperacion { get; set; }

		public System.DateTime FechaAnulacion { get; set; }

		public string MotivoAnulacion { get; set; }

		public EstadosOperacionTransferencia Estado { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public string NombreCreador { get; set; }
		
		public string NombreOrdenante { get; set; }
		
		public string NumeroReferencia { get; set; }

		public TipoTransferenciaDto Tipo { get; set; }

		public TipoOperacionMovimiento TipoOperacionMovimiento { get; set; }

		/// <summary>
		/// Null when no expiry date applies; the other dates here are not nullable.
		/// </summary>
		public DateTime? FechaCaducidad { get; set; }
	}
}
