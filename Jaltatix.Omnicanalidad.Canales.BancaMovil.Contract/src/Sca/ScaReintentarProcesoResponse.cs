/*
 * Retry result: the process state and required TipoCampoSca fields, without returning a process
 * id.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaReintentarProcesoResponse
    {
        public EstadoProcesoSca Estado { get; set; }

        public IEnumerable<TipoCampoSca> CamposRequeridos { get; set; }
    }
}
