/*
 * One financing tranche: its order, amount, currency and date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class TramoFinanciacionDto
    {
		public int Orden { get; set; }

		public decimal Importe { get; set; }

		public string Divisa { get; set; }

		public System.DateTime Fecha { get; set; }

	}
}
