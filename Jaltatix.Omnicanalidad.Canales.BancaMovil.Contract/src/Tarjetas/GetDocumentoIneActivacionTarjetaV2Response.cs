/*
 * Carries the name and string content of the Ine document for V2 card activation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDocumentoIneActivacionTarjetaV2Response
    {        
        public string NombreDocumento { get; set; }
        public string Documento { get; set; }
    }
}
