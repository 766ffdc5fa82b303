/*
 * One invoice row inside GetDetalleAnulacionRecompraFacturasResponse.Facturas; both dates are
 * nullable, while Importe, DiasLiquidacion and TipoInteres default to 0.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    public class ResumenFactura
    {
        public string ReferenciaFactura { get; set; }

        public string Proveedor { get; set; }

        public decimal Importe { get; set; }

        public DateTime? FechaVencimiento { get; set; }

        public DateTime? FechaAnticipo { get; set; }

        public int DiasLiquidacion { get; set; }

        public decimal TipoInteres { get; set; }
    }
}
