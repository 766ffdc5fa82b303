/*
 * One party to a document, with its identifiers and names, a signed flag and a signing state enum.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class IntervinienteConsultaDocumentoDto
    {
        public string Nici { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string Nif { get; set; }
        public bool EsFirmaFirmada { get; set; }
        public IntervinienteEstadoFirma EstadoFirma { get; set; }
    }
}
