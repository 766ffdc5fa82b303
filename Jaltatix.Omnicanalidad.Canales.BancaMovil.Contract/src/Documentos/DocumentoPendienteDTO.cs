/*
 * Pending document entry; it adds no fields and differs from the base only as a type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class DocumentoPendienteDto : DocumentoBaseDto
    {
    }
}
