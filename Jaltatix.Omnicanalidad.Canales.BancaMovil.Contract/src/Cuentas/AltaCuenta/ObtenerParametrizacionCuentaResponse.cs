using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    /// <summary>
    /// Response para para obtener informacion de links y mensajes generales al iniciar un alta de cuenta
    /// datos de prefirmado
    /// - Valida los datos de entrada.
    /// - Recupera los datos
    /// </summary>
    public class ObtenerParametrizacionCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Informational links for opening an account, keyed by name.
        /// </summary>
        public Dictionary<string,string> LinkInformacionCuenta { get; set; }
    }
}
