/*
 * Gives the detail of one drawdown: its state, creator, date, operation id and number, amount,
 * linked account, the line with its holder and NIF, and the signing data. Unlike the advance
 * detail, it has no invoices and no interest figures.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public class DisposicionDetalleResponse : BaseApiResponse
    {
        public EstadoDisposicionEnum Estado { get; set; }

        public string UsuarioCreador { get; set; }

        /// <summary>
        /// Not nullable, so if it is never set it holds DateTime.MinValue.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        public Guid IdOperacion { get; set; }

        public decimal Importe { get; set; }

        public string CuentaAsociada { get; set; }

        public string TitularLinea { get; set; }

        public string Linea { get; set; }

        public string NumeroOperacion { get; set; }

        public string NifTitularLinea { get; set; }

        public DatosFirma DatosFirma { get; set; }
    }
}
