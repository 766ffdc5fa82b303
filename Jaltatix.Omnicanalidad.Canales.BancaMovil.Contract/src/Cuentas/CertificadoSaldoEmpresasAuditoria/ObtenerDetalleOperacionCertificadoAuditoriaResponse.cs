using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    /// <summary>
    /// Response del servicio de detalle de certificado de auditoría.
    /// </summary> 
    public class ObtenerDetalleOperacionCertificadoAuditoriaResponse : BaseApiResponse
    {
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
        /// <value></value>
        /// <example>
        /// "3.42"
        /// </example>
        public decimal Comision { get; set; }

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
        /// <value>Tipo del certificado.</value>
        /// <example>
        /// "SALDO"
        /// </example>
        public TipoCertificadoDto? TipoCertificado { get; set; }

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
        public DateTime? FechaConsultaCertificado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Cif del titular.</value>
        /// <example>
        /// B12345600
        /// </example>
        public string CifTitular { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Productos del certificado.</value>
        /// <example>
        /// [{"certificado"  :  "1234","id host": "5787","productos":  "DDVN"},{"certificado"  :  "5673","id host": "8796","productos":  "CAVN"},{"certificado"  :  "5321","id host": "1265","productos":  "FOVN"}]
        /// </example>
        public IEnumerable<CertificadoGrupoProductosDto> GrupoProductos { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Productos del certificado.</value>
        /// <example>
        /// SALDO
        /// </example>
        public ProductosSeleccionadosEnum ProductosSeleccionados { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Estado de la operación .</value>
        /// <example>
        /// PORCONFIRMAR
        /// </example>
        public EstadoOperacionCertificadoAuditorias Estado { get; set; }

        /// <summary>
        /// Signing data for the audit certificate operation.
        /// </summary>
        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de caducidad del certificado.</value>
        /// <example>
        /// 2020-01-01T14:11:13Z
        /// </example>
        public DateTime? FechaCaducidad { get; set; }
    }
}
