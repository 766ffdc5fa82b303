using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para borrar la operación de un certificado.
    ///
    /// 
    /// 
    /// Valida los datos de entrada.
    /// Obtiene la operación de certificado con estado A_PLAZO indicada por parámetro
    /// Actualiza el estado de la operación de certificado a BORRADA.
    /// </summary> 
    public class BorrarOperacionCertificadoCuentaRequest
    {
    }
}
