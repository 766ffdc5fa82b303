/*
 * Response data object for an invoice buyback cancellation, holding header data, totals and the
 * invoices involved as ResumenFactura items. Unlike the nullable amounts in the amortization
 * response, Importe, NumeroFacturas, TipoInteres, TotalCargo and ImporteLiquidacion are
 * non-nullable, so an unset value reads as 0.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    public class GetDetalleAnulacionRecompraFacturasResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public string UsuarioCreador { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public string TitularLinea { get; set; }

        public string NumeroProducto { get; set; }

        public string CuentaAsociada { get; set; }

        public DateTime? FechaRecompra { get; set; }

        public decimal Importe { get; set; }

        public int NumeroFacturas { get; set; }

        public decimal TipoInteres { get; set; }

        public decimal TotalCargo { get; set; }

        public decimal ImporteLiquidacion { get; set; }

        /// <summary>
        /// Facturas is not initialized, so it is null until assigned, and readers must handle null
        /// as well as an empty sequence.
        /// </summary>
        public IEnumerable<ResumenFactura> Facturas { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public EstadosOperacionesConsultaConfirming Estado { get; set; }

        public bool PermiteAnular { get; set; }
        public bool PermiteBorrar { get; set; }
        public bool PermiteFirmar { get; set; }
    }


}
