/*
 * Signed document entry: the base fields plus whether the signing is complete.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class DocumentoFirmadoDto : DocumentoBaseDto
    {
        public bool EsFirmaCompletada { get; set; }
    }
}
