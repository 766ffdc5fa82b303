/*
 * One invoice entry listed in GetDetalleAnticiparLoteFacturasResponse.FacturasAnticipadas;
 * Importe, Interes, Comision, Iva and ImporteAbonar are non-nullable decimals, and only
 * FechaVencimiento is nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class FacturaLoteAnticipo
    {
        public DateTime? FechaVencimiento { get; set; }
        public string Referencia { get; set; }
        public string NumeroEfecto { get; set; }
        public decimal Importe { get; set; }
        public decimal Interes { get; set; }
        public decimal Comision { get; set; }
        public decimal Iva { get; set; }
        public decimal ImporteAbonar { get; set; }
        public string CuentaAbono { get; set; }
    }
}
