/*
 * Gives the detail of one invoice advance: its state, creator, date, amount and account, the line
 * and its holder, the invoice count, TAE, interest and total credited, the simulated invoices and
 * the signing data.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public class AnticipoDetalleResponse : BaseApiResponse
    {
        public EstadoAnticipoDisposicionEnum Estado { get; set; }

        public string UsuarioCreador { get; set; }

        /// <summary>
        /// Not nullable, so if it is never set it holds DateTime.MinValue.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public decimal Importe { get; set; }

        public string CuentaIban { get; set; }

        public string TitularLinea { get; set; }

        public string Linea { get; set; }

        /// <summary>
        /// A plain count kept apart from Facturas; nothing here makes it match the number of
        /// invoices.
        /// </summary>
        public int CantidadFacturas { get; set; }

        public decimal Tae { get; set; }

        public decimal Intereses { get; set; }

        /// <summary>
        /// A value received from the service; nothing here works it out from Importe and Intereses.
        /// </summary>
        public decimal TotalAbono { get; set; }

        public string NifTitularLinea { get; set; }

        public IEnumerable<FacturaSimulada> Facturas { get; set; }

        public DatosFirma DatosFirma { get; set; }
    }
}
