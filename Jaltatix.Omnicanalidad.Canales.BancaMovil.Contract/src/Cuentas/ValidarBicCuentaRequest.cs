namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para obtener el detalle de un Bic introducido
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene el detalle del bic y su estado de informacion
    /// </summary> 
    public class ValidarBicCuentaRequest
    {
    }
}
