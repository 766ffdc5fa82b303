/*
 * Same row shape as OperacionMovimientoListado, but the types are named TipoMovimiento and
 * TipoOperacionMovimiento, so a name-based mapping between the two has to pair these explicitly.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class OperacionMovimientoListadoDto
    {
		public Guid IdOperacion { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public string NombreBeneficiario { get; set; }

		public string IbanOrdenante { get; set; }

		public string IbanBeneficiario { get; set; }

		public decimal Importe { get; set; }

		public string MonedaCargo { get; set; }

		public EstadoOperacionMovimiento EstadoOperacion { get; set; }

		public bool FirmaUsuarioPendiente { get; set; }

		public TipoMovimiento TipoMovimiento { get; set; }

		public TipoOperacionMovimiento TipoOperacionMovimiento { get; set; }

		/// <summary>
		/// Each Permite flag is an independent boolean; none is derived from EstadoOperacion in
		/// this class.
		/// </summary>
		public bool PermiteAnulacion { get; set; }

		public bool AnulacionFinalizada { get; set; }
		public string Canal { get; set; }

		public bool PermiteFirmar { get; set; }


		public bool PermiteBorrar { get; set; }


		public bool PermiteRepetir { get; set; }
	}
}
