/*
 * Request to create a process, carrying account strings, an environment, an ownership value and
 * the advised operations to include.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV
{
    public class CrearProcesoRequest
    {
        public IEnumerable<string> Cuentas { get; set; }
        public string Entorno { get; set; }
        public string Titularidad { get; set; }
        public IEnumerable<OperacionAsesorada> OperacionesAsesoradas { get; set; }
    }
}
