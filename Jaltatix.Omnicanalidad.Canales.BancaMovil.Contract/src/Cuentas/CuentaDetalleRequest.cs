using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para obtener el detalle del producto.
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtener el detalle de la cuenta.
    /// </summary>
    public class CuentaDetalleRequest
    {

    }
}
