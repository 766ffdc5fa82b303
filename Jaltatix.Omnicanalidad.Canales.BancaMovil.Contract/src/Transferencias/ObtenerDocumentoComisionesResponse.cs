/*
 * Returns the commissions document's URL as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerDocumentoComisionesResponse
    {
        public string UrlDocumentoComisiones { get; set; }
    }
}
