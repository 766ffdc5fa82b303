using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Accounts available to the current user.
    /// </summary>
    public class GetCuentasResponse
    {
        /// <summary>
        /// lista de cuentas disponibles.
        /// </summary>
        public IEnumerable<Cuenta> Cuentas { get; set; }
    }
}
