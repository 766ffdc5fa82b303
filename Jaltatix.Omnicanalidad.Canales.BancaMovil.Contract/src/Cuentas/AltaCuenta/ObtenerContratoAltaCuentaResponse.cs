
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    /// <summary>
    /// Response para para obtener el contrato de la solicitud de alta de cuenta para a través de BBDD.
    /// 
    /// - Valida los datos de entrada.
    /// - Recupera el documento
    /// - Genera el documento.
    /// </summary>
    public class ObtenerContratoAltaCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// nombre del documento
        /// </summary>
        public string NombreDocumento { get; set; }
        /// <summary>
        /// string del documento en base64
        /// </summary>
        public byte[] Documento { get; set; }
    }
}
