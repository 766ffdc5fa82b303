/*
 * Reports with a single flag whether a document was deleted.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class BorrarDocumentoResponse
    {
        public bool Borrado { get; set; }
    }
}
