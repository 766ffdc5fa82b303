/*
 * Asks for one page of debits, filtered by account, issuer, holder and any number of debit and
 * authorisation types.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetDomiciliacionesRequest
    {
        /// <summary>
        /// Plain ints with no range check here; if omitted, both default to 0.
        /// </summary>
        public int Pagina { get; set; }

        public int RegistrosPagina { get; set; }

        public string Cuenta { get; set; }

        public string Emisora { get; set; }

        public string Titular { get; set; }

        public IEnumerable<TipoDomiciliacion> TipoDomiciliacion { get; set; }

        public IEnumerable<TipoAutorizacion> TipoAutorizacion { get; set; }
    }
}
