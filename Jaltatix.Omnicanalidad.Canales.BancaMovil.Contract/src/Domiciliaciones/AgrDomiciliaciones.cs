/*
 * Holds one direct debit as it appears in a debit list: the issuer, the payer references, the
 * debit and authorisation kinds, the mandate reference and two flags saying whether cancel and
 * modify are allowed. The class only has settable properties and checks nothing.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class AgrDomiciliaciones
    {
        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }

        public string NombreEmisor { get; set; }

        public string TitularDomiciliacion { get; set; }

        public TipoReciboDomiciliacion TipoReciboDomiciliacion { get; set; }

        /// <summary>
        /// This date is nullable, so code that reads it must handle a missing last operation and
        /// not assume a default date.
        /// </summary>
        public DateTime? FechaUltimaOperacion { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public bool PermiteCancelacion { get; set; }

        public bool PermiteModificacion { get; set; }

        public string Iban { get; set; }
        public TipoDomiciliacion TipoDomiciliacion { get; set; }

        public TipoAutorizacion Autorizacion { get; set; }

        public string ReferenciaMandato { get; set; }
    }
}
