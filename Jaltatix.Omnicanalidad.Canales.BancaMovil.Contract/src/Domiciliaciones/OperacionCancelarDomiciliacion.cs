/*
 * Names one debit to cancel by issuer, holder, debit kind, current charge IBAN and its references.
 * The single start and pending cancellation requests derive from it, and it is the item type of
 * their multi-debit lists.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class OperacionCancelarDomiciliacion
    {
        public string Emisora { get; set; }

        public string TitularDomiciliacion { get; set; }

        public TipoDomiciliacion TipoDomiciliacion { get; set; }

        public string IbanCuentaCargoAnterior { get; set; }

        /// <summary>
        /// Nullable; null means no date was given.
        /// </summary>
        public DateTime? FechaUltimoRecibo { get; set; }

        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }
    }
}
