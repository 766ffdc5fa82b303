using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Comanda para obtener el detalle del producto.
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtener el detalle de las retenciones de la cuenta.
    /// </summary>
    public class CuentaDetalleRetencionRequest
    {

    }
}
