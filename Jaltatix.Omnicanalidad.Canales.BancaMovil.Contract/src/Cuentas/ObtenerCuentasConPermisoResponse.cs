using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Subset of the requested accounts on which the user holds permission.
    /// </summary>
    public class ObtenerCuentasConPermisoResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de cuentas sobre las que se tiene permiso u
        /// </summary>
        public IEnumerable<string> Cuentas { get; set; }
    }
}
