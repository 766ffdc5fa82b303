/*
 * Identifies one account movement by account number, movement date and amount, so that its
 * documents can be looked up.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetDocumentosMovimientoRequest
    {
        public string NumeroCuenta { get; set; }

        public DateTime FechaMovimiento { get; set; }

        public decimal Importe { get; set; }
    }
}
