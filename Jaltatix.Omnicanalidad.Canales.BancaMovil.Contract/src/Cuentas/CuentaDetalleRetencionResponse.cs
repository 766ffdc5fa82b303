using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Retentions come with their own ReturnCode and Message rather than through the shared base
    /// response, so callers must check these fields to detect an error.
    /// </summary>
    public class CuentaDetalleRetencionResponse
    {
        /// <summary>
        /// Listado de las retenciones operativas de la cuenta
        /// </summary>
        public IEnumerable<RetencionResponse> Retenciones { get; set; }
        
        /// <summary>
        /// Código de error
        /// </summary>
        public int ReturnCode { get; set; }
        
        /// <summary>
        /// Mensaje de error
        /// </summary>
        public string Message { get; set; }
    }
}
