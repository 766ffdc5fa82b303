using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response del servicio de obtención de certificados de cuentas.
    /// </summary>
    public class ObtenerCertificadosCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de certificados encontrados
        /// </summary>
        public IEnumerable<CertificadoDto> Certificados { get; set; }
    }
}
