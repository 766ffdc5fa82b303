/*
 * Carries the detail of one invoice repurchase. It returns the operation's identity, line holder
 * and product, the amounts and rate, a list of invoice summaries, signing data, a Confirming
 * status and three action flags.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    /// <summary>
    /// Detail of an invoice repurchase; it mirrors the cancelled repurchase response field for
    /// field.
    /// </summary>
    public class GetDetalleRecompraFacturasResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public string UsuarioCreador { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public string TitularLinea { get; set; }

        public string NumeroProducto { get; set; }

        public string CuentaAsociada { get; set; }

        /// <summary>
        /// Unlike the cancellation detail, these amounts are non-nullable decimals, so an absent
        /// value reads as 0 rather than null.
        /// </summary>
        public decimal Importe { get; set; }

        public int NumeroFacturas { get; set; }

        public decimal TipoInteres { get; set; }

        public decimal TotalCargo { get; set; }

        public decimal ImporteLiquidacion { get; set; }

        /// <summary>
        /// NumeroFacturas is a separate field, and nothing here ties it to how many items Facturas
        /// holds.
        /// </summary>
        public IEnumerable<ResumenFactura> Facturas { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public EstadosOperacionesConsultaConfirming Estado { get; set; }

        public bool PermiteAnular { get; set; }
        public bool PermiteBorrar { get; set; }
        public bool PermiteFirmar { get; set; }
    }
}
