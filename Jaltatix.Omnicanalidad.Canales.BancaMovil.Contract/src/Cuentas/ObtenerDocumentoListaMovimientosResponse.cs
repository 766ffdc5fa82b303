
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para para obtener el documento de los movimientos de una cuenta bancaria específica.
    /// 
    /// - Valida los datos de entrada.
    /// - Recupera el listado de los movimientos
    /// - Genera el documento.
    /// </summary>
    public class ObtenerDocumentoListaMovimientosResponse : BaseApiResponse
    {
        /// <summary>
        /// Raw bytes of the generated document, in the format requested through TipoDocumento.
        /// </summary>
        public byte[] Documento { get; set; }

        /// <summary>
        /// File name to use when saving the document.
        /// </summary>
        public string NombreDocumento { get; set; }
    }
}
