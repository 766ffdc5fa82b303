/*
 * Registration record for one document: its id, the registration timestamp as a string, and the
 * document's signature state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class RegistroFirmaDto
    {
        public string IdentificadorDocumento { get; set; }
        public string TimestampRegistro { get; set; }
        public EstadoFirmaDocumentoEnum EstadoFirmaDocumento { get; set; }
        
    }
}
