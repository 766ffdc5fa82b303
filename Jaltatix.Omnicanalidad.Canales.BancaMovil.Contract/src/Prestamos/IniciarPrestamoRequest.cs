/*
 * Starts a loan from an existing simulation id plus creator and ordenante names. The movement
 * number and date are nullable, and the movement account is a free string, so all three may be
 * left empty.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion;
using System;


namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class IniciarPrestamoRequest
    {
        public string IdSimulacion { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
        public int? NumeroMovimiento { get; set; }
        public DateTime? FechaMovimiento { get; set; }
        public string CuentaMovimiento { get; set; }
    }
}
