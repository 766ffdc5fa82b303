
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para obtener el certificado de saldo de cuentas.
    /// 
    /// - Verifica los datos de entrada.
    /// - Llama a la operación del adaptador que determina la validez de los permisos del usuario para solicitar la operación.
    /// </summary> 
    public class ValidarPermisosCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Indica si se puede realizar la operación o no, debe apoyarse en la clase Permisos que contendrá tanto los posibles errores como el resultado de la operación.
        /// </summary>
        public bool Valido { get; set; }
    }
}
