using System.Collections.Generic;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response del servicio de detalle de certificado de cuentas.
    /// </summary> 
    public class ObtenerDetalleCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>es-ES, ca-ES, en-EN</value>
        /// <example>
        /// "es-ES"
        /// </example>
        public string IdiomaCodigo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>DescripcionIdiomaCodigo.</value>
        /// <example>
        /// "Castellano"
        /// </example>
        public string IdiomaDescripcion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Identificador de la operación.</value>
        /// <example>
        /// "414733"
        /// </example>
        public string IdOperacion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Nombre usuario creador.</value>
        public string NombreCreador { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Nici del creador.</value>
        public string NiciCreador { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Titulares de la cuenta.</value>
        public IEnumerable<IntervinientesCertificadosCuentaDto> Intervinientes { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>El iva es del 21%.</value>
        /// <example>
        /// "3.42"
        /// </example>
        public decimal Comision { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Código IBAN de la cuenta a certificar.</value>
        public string Cuenta { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Código IBAN de la cuenta con la que se carga la comisión.</value>
        public string CuentaCargo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Divisa del certificado.</value>
        /// <example>
        /// "EUR"
        /// </example>
        public string Divisa { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Codigo SWIFT identificador único del host/banco</value>
        /// <example>
        /// "EBEEHU22"
        /// </example>
        public string Bic { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Identificador del certificado en host.</value>
        public string IdCertificado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Tipo del certificado.</value>
        /// <example>
        /// "SALDO"
        /// </example>
        public TipoCertificadoEnum TipoCertificado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de creación.</value>
        /// <example>
        /// "2018-05-21T14:00:00Z"
        /// </example>
        public DateTime? FechaCreacion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de firma.</value>
        /// <example>
        /// "2018-05-21T14:00:00Z"
        /// </example>
        public DateTime? FechaFirma { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de consulta de saldo.</value>
        /// <example>
        /// "2018-05-21T14:00:00Z"
        /// </example>
        public DateTime? FechaConsultaSaldo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Saldo de la cuenta.</value>
        /// <example>
        /// 5000.10
        /// </example>
        public decimal? Saldo { get; set; }

        /// <summary>
        /// Signing data for the operation, with the signers and the state of their signatures.
        /// </summary>
        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Estado de la operación.</value>
        public EstadosOperacionCertificadosDto Estado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de caducidad del certificado.</value>
        /// <example>
        /// "2020-01-01T14:11:13Z"
        /// </example>
        public DateTime? FechaCaducidad { get; set; }
    }
}
