using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Full detail of the holders of one account.
    /// </summary>
    public class GetTitularesCuentaResponse
    {
        /// <summary>
        /// Listado de titulares para la cuenta
        /// </summary>
        public IEnumerable<TitularDetalle> Titulares { get; set; }
    }
}
