
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response del servicio de justificante de la operación de certificado.
    /// </summary> 
    public class ObtenerJustificanteCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// File justificante del certificado de cuentas.
        /// </summary>
        public byte[] Justificante { get; set; }
    }
}
