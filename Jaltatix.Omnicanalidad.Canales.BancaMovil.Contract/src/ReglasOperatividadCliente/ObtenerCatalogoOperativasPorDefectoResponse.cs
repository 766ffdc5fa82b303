/*
 * Default catalogue of operativas: the BaseApiResponse fields plus a sequence of Operativa
 * entries.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente
{
    public class ObtenerCatalogoOperativasPorDefectoResponse : BaseApiResponse
    {
        public IEnumerable<Operativa> Operativas { get; set; }
    }
}
