/*
 * Has the same fields as the cancellation item plus IbanCuentaCargoNueva, the charge account that
 * goes with IbanCuentaCargoAnterior. The single start and pending modification requests derive
 * from it, and it is the item type of the multi-debit lists.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class OperacionModificarDomiciliacion
    {
        public string Emisora { get; set; }

        public string TitularDomiciliacion { get; set; }

        public TipoDomiciliacion TipoDomiciliacion { get; set; }

        public string IbanCuentaCargoAnterior { get; set; }

        /// <summary>
        /// Holds the new charge account, next to IbanCuentaCargoAnterior above.
        /// </summary>
        public string IbanCuentaCargoNueva { get; set; }

        public DateTime? FechaUltimoRecibo { get; set; }

        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }
    }
}
