
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response del servicio de justificante de la operación de alta de cuenta.
    /// </summary> 
    public class GetJustificanteAltaCuentaMetasResponse : BaseApiResponse
    {
        /// <summary>
        /// nombre del documento de justificante
        /// </summary>
        public string NombreDocumento { get; set; }
        /// <summary>
        /// File justificante del certificado de cuentas.
        /// </summary>
        public byte[] Justificante { get; set; }
    }
}
