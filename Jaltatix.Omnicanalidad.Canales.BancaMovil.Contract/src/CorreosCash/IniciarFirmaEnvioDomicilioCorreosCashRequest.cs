/*
 * Request naming, by string identifier, the operation whose signature starts.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class IniciarFirmaEnvioDomicilioCorreosCashRequest
    {
        public string IdOperacionCorreos { get; set; }
    }
}
