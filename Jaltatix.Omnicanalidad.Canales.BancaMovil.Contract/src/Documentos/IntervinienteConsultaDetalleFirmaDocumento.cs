/*
 * One party in a document's signing detail: name, surnames, Nif, situation, and whether this party
 * is the ordering one.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class IntervinienteConsultaDetalleFirmaDocumento
    {
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string Nif { get; set; }
        public IntervinienteSituacionDocumentos Situacion { get; set; }
        public bool EsOrdenante { get; set; }
    }
}
