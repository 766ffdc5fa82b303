using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para obtener los movimientos de fondos de un TIN, TI o fondo concreto
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene los movimientos del TIN, TI o fondo
    /// - Genera el documento PDF a partir de una plantilla
    /// </summary>
    public class ObtenerDocumentosMovimientoResponse : BaseApiResponse
    {
        /// <summary>
        /// Metadata describing each available movement document.
        /// </summary>
        public IEnumerable<InfoDocumento> InfoDocumentos { get; set; }
    }
}
