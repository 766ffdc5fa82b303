/*
 * Exposes a possibly null sequence of CuentaBizum items on top of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    using System.Collections.Generic;

    public class ObtenerCuentasBizumResponse : BaseApiResponse
    {
        public IEnumerable<CuentaBizum> Cuentas { get; set; }
    }
}
