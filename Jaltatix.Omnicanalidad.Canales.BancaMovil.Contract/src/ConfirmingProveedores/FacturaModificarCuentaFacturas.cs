/*
 * One invoice item in GetDetalleModificarCuentaFacturasResponse.Facturas, pairing invoice
 * identifiers with CuentaAbono and cedente data; FechaVencimiento and Importe are non-nullable and
 * default to DateTime.MinValue and 0.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class FacturaModificarCuentaFacturas
    {
        public string Numero { get; set; }
        public string Referencia { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public decimal Importe { get; set; }
        public string CuentaAbono { get; set; }
        public string NombreCedente { get; set; }
        public string NifCedente { get; set; }
        public string ClaveOrdenante { get; set; }
    }
}
