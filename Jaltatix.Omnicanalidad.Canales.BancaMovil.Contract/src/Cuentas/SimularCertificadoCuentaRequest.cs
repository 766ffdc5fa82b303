using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Input for simulating an account certificate before it is signed. The simulation response
    /// returns the IdOperacion that the later signing step uses.
    /// </summary>
    public class SimularCertificadoCuentaRequest
    {
        /// <summary>
        /// Código IBAN de la cuenta a certificar.
        /// </summary>
        public string Cuenta { get; set; }

        /// <summary>
        /// Código IBAN del usuario al que se le cobra.
        /// </summary>
        public string CuentaCargo { get; set; }

        /// <summary>
        /// Kind of certificate to simulate, which changes the commission and the data it needs.
        /// </summary>
        public TipoCertificadoEnum TipoCertificado { get; set; }

        /// <summary>
        /// Language code for the certificate, such as "es-ES".
        /// </summary>
        public string IdiomaCodigo { get; set; }

        /// <summary>
        /// Readable name of the language that IdiomaCodigo selects.
        /// </summary>
        public string IdiomaDescripcion { get; set; }

        /// <summary>
        /// Holders who appear on the certificate.
        /// </summary>
        public IEnumerable<TitularDetalleDto> Titulares { get; set; }

        /// <summary>
        /// Currency the certificate is issued in.
        /// </summary>
        public string Divisa { get; set; }

        /// <summary>
        /// SWIFT code of the bank that issues the certificate.
        /// </summary>
        public string Bic { get; set; }

        /// <summary>
        /// Date used for the balance query. It applies only to balance certificates.
        /// </summary>
        public DateTime? FechaConsultaSaldo { get; set; }
    }
}
