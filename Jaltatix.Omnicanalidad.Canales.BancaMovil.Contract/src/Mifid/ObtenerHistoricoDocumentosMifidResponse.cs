using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    /// <summary>
    /// Response para obtener  los documnetos del flujo de Mifid por el servicio (GetArrayIdPlanilla)
    /// </summary>
    public class ObtenerHistoricoDocumentosMifidResponse 
    {
        /// <summary>
        /// Datos de un documento consultado 
        /// </summary>
        public IEnumerable<DocumentoHistoricoMifid> DocumentosHistorico { get; set; }
        
    }
}
