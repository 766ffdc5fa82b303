/*
 * Summary of one withdrawal: a Guid id, the source goals-account CCC, the destination IBAN, the
 * amount and the operation date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class Retirada
    {
        public Guid Id { get; set; }

        public string CuentaMetasOrigenCcc { get; set; }

        public string IbanCuentaDestino { get; set; }

        public decimal Importe { get; set; }

        public DateTime FechaOperacion { get; set; }
    }
}
