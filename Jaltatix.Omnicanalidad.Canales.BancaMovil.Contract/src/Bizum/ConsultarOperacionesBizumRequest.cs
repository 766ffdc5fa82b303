/*
 * Queries Bizum operations for a session and user code, narrowed by a list of filter criteria.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultarOperacionesBizumRequest 
    {
        public string SessionId { get; set; }
        public string CodigoUsuario { get; set; }
        public List<FiltrosConsultaDto> FiltrosConsulta { get; set; }
    }
}
