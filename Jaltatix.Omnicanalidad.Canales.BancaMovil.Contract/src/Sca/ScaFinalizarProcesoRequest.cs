/*
 * Closes an SCA process, sending its IdProcesoSca together with the collected field validations.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaFinalizarProcesoRequest
    {
        public string IdProcesoSca { get; set; }
        
        public IEnumerable<ValidacionSca> Validaciones { get; set; }
    }
}
