
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para obtener los movimientos de fondos de un TIN, TI o fondo concreto
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene los movimientos del TIN, TI o fondo
    /// - Genera el documento PDF a partir de una plantilla
    /// </summary>
    public class ObtenerDocumentoMovimientoResponse : BaseApiResponse
    {
        /// <summary>
        /// Raw bytes of the generated PDF document.
        /// </summary>
        public byte[] Documento { get; set; }

        /// <summary>
        /// File name to use when saving the document.
        /// </summary>
        public string NombreDocumento { get; set; }
    }
}
