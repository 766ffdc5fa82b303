/*
 * Adds a signature URL, an operation id and a separate Error/Mensaje pair to the inherited
 * rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class IniciarOperacionResponse : BaseApiResponse
    {
        public string UrlFirma { get; set; }
        public bool Error { get; set; }
        public string Mensaje { get; set; }
        public string IdOperacion { get; set; }
    }
}
