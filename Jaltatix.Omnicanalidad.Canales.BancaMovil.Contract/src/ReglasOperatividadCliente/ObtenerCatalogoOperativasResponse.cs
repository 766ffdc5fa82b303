/*
 * Operativa catalogue response, shaped exactly like the default-catalogue response.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente
{
    public class ObtenerCatalogoOperativasResponse : BaseApiResponse
    {
        public IEnumerable<Operativa> Operativas { get; set; }
    }
}
