/*
 * Request naming, by string identifier, the operation whose cancellation is confirmed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class ConfirmarCancelacionCorreosCashRequest
    {
        public string IdOperacion { get; set; }
    }
}
