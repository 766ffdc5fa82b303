using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Account numbers to convert into IBAN format.
    /// </summary>
    public class ObtenerCuentasFormateadasRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Listado de cuentas que se desean recuperar en formato IBAN</value>
        /// <example>
        /// ["000000220051"]
        /// </example>
        public IEnumerable<string> Cuentas { get; set; }
    }
}
