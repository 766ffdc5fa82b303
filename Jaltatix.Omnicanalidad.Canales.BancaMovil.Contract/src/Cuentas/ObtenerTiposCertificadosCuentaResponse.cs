using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para obtener los tipos de certificados posibles dentro de los certificados de cuentas.
    /// 
    /// - Valida los datos de entrada.
    /// - Recupera los tipos.
    /// - Genera la respuesta
    /// </summary> 
    public class ObtenerTiposCertificadosCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de tipos de certificados de cuentas posibles.
        /// </summary>
        public IEnumerable<TipoDeCertificado> TiposCertificado { get; set; }
    }
}
