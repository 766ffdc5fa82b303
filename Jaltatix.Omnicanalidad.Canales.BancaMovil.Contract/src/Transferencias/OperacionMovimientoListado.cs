/*
 * One row of an operations list: id, creation date, payee name, orderer and payee IBANs, amount,
 * charge currency, state, operation and movement types, channel and per-action permission flags.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class OperacionMovimientoListado
	{
		public Guid IdOperacion { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public string NombreBeneficiario { get; set; }

		public string IbanOrdenante { get; set; }
		
		public string IbanBeneficiario { get; set; }
		
		public decimal Importe { get; set; }
		
		public string MonedaCargo { get; set; }

		public EstadoOperacionMovimiento EstadoOperacion { get; set; }

		public TipoOperacionMovimiento TipoOperacion { get; set; }

		/// <summary>
		/// Flag that a user signature is still pending on this operation.
		/// </summary>
		public bool FirmaUsuarioPendiente { get; set; }

		public TipoMovimiento Tipo { get; set; }

		public bool PermiteAnulacion { get; set; }


		public bool AnulacionFinalizada { get; set; }

		public string Canal { get; set; }

		public bool PermiteFirmar { get; set; }


		public bool PermiteBorrar { get; set; }


		public bool PermiteRepetir { get; set; }
	}
}
