/*
 * Financing request for a transfer: transfer id, line account, foreign trade reference, amount,
 * payment start date, the financing lines and the settlement detail.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    using System;
    using System.Collections.Generic;

    public partial class FinanciacionDto
	{
		public Guid IdTransferencia { get; set; }     

		public string CuentaLinea58 { get; set; }	

		public string RefComercioExterior { get; set; }	

		public decimal ImptDesgloseLC { get; set; }	

		public DateTime FechaInicioPago { get; set; }

		public IEnumerable<FinanciacionLineaDto> Lineas { get; set; }

		public DetalleLiquidacionDto DetalleLiquidacion { get; set; }        
	}
}
