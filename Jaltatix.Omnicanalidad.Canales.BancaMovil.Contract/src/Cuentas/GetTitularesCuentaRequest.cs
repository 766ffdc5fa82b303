using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Comanda para obtener el detalle del los titulares de una cuenta
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene el detalle de los titulares de una cuenta.
    /// </summary>
    public class GetTitularesCuentaRequest
    {

    }
}
