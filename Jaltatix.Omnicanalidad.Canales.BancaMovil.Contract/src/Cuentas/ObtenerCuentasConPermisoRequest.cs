using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Asks which of the given accounts the user holds permission on. The response lists only the
    /// allowed accounts.
    /// </summary>
    public class ObtenerCuentasConPermisoRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Listado de cuentas sobre las que se desea saber si tienen permiso u</value>
        /// <example>
        /// ["000000220051"]
        /// </example>
        public IEnumerable<string> Cuentas { get; set; }
    }
}
