using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para obtener el certificado de saldo de cuentas.
    /// 
    /// - Verifica los datos de entrada.
    /// - Valida si el usuario tiene permisos para solicitar la operación de certificado sobre la cuenta indicada por parámetro
    /// </summary> 
    public class ValidarPermisosCertificadoCuentaRequest
    {
    }
}
