/*
 * Start result: the IdProcesoSca used by finish and retry requests, the state, and the
 * TipoCampoSca fields required.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaIniciarProcesoResponse
    {
        public string IdProcesoSca { get; set; }

        public EstadoProcesoSca Estado { get; set; }

        public IEnumerable<TipoCampoSca> CamposRequeridos { get; set; }
    }
}
