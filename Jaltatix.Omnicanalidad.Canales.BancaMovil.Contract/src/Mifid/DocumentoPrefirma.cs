/*
 * Pairs a pre-signature document's title with its Documento string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class DocumentoPrefirma
    {
        public string Titulo { get; set; }

        public string Documento { get; set; }
    }
}
