/*
 * Response returning only the locator string, added to BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response
{
    public class FinalizarFirmaEnvioOficinaCorreosCashResponse : BaseApiResponse
    {
        public string LocalizadorCorreos { get; set; }
    }
}
