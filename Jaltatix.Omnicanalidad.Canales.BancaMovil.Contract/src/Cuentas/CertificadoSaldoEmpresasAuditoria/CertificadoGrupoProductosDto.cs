/*
 * Data holder for one product group of a certificate: its group, certificate and host identifiers,
 * request outcome, message and state.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    public class CertificadoGrupoProductosDto
    {
        public GrupoProductosEnum GrupoProductos { get; set; }
        public string IdCertificado { get; set; }
        public string IdHost { get; set; }
        /// <summary>
        /// Nullable, so null stands apart from a true or false outcome.
        /// </summary>
        public bool? SolicitudCorrecta { get; set; }
        public string Mensaje { get; set; }
        public string Estado { get; set; }
    }
}
