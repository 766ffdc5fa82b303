/*
 * Opens an SCA process for an OperacionSca, with a list of string parameters.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaIniciarProcesoRequest
    {
        public OperacionSca Operacion { get; set; }

        public List<string> Parametros { get; set; }
    }
}
