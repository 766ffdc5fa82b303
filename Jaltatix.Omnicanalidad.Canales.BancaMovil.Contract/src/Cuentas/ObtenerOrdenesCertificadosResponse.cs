using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para obtener las ordenes de certificados.
    /// 
    /// - Parsea el resultado obtenido
    /// - Genera la respuesta
    /// </summary>
    public class ObtenerOrdenesCertificadosResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de operaciones del usuario
        /// </summary>
        public IEnumerable<OrdenesCertificadosDto> Ordenes { get; set; }

        /// <summary>
        /// Indica si existen más operaciones que cumplan los criterios de filtrado y no se hayan recuperado
        /// </summary>
        public bool VerMas { get; set; }
    }
}
