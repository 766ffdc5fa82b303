/*
 * Response listing a goal's contributions. Each Aportacion holds a source account, a destination
 * IBAN, an amount and a date.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetAportacionesEnMetaResponse : BaseApiResponse
    {
        /// <summary>
        /// There is no initializer, so this is null until set; check it before iterating.
        /// </summary>
        public IEnumerable<Aportacion> Aportaciones { get; set; }
    }

    public class Aportacion
    {
        public Guid Id { get; set; }
        public string CuentaOrigenCcc { get; set; }
        public string IbanCuentaMetaDestino { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaOperacion { get; set; }
    }
}
