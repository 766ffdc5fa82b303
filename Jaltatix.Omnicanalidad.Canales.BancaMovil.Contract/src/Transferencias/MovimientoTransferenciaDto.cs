/*
 * Full view of a transfer movement: amount, creation and execution dates, state, commissions,
 * currencies, reference, financing, channel and the actions the user may take on it.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class MovimientoTransferenciaDto
    {
		public string Id { get; set; }

		public decimal Importe { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public System.DateTime FechaEjecucion { get; set; }

		public string Tipo { get; set; }
		public EstadosOperacionTransferencia Estado { get; set; }
		/// <summary>
		/// Commission is a double here, while the amount above is decimal.
		/// </summary>
		public double Comision { get; set; }
		public string ComisionInternacional { get; set; }
		public string Concepto { get; set; }
		public TipoTransferenciaDto TipoTransferencia { get; set; }
		public string MonedaCargo { get; set; }
		public string MonedaEmision { get; set; }
		public string NumeroReferencia { get; set; }
		public string SimboloMonedaCargo { get; set; }
		public string SimboloMonedaEmision { get; set; }
		public string SeguroCambio { get; set; }
		public string CuentaLinea58 { get; set; }

		public string NombreCreador { get; set; }
		public LineaFinanciacionMovimientoDto Financiacion { get; set; }
		public string Canal { get; set; }

		/// <summary>
		/// PermiteFirmar, PermiteBorrar, PermiteRepetir and PermiteAnulacion are independent
		/// booleans; nothing in this class derives them from Estado.
		/// </summary>
		public bool PermiteFirmar { get; set; }


		public bool PermiteBorrar { get; set; }


		public bool PermiteRepetir { get; set; }


		public bool PermiteAnulacion { get; set; }


		public bool TieneJustificante { get; set; }


		/// <summary>
		/// Key/value pairs rather than a dictionary, so a key may repeat and the enumerated order
		/// is kept.
		/// </summary>
		public IEnumerable<KeyValuePair<string, string>> ComisionInternacionalFormateada { get; set; }

		public DateTime? FechaCaducidad { get; set; }
	}
}
