/*
 * Request naming the operation to cancel by its string identifier.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class CancelarEnvioCorreosCashRequest
    {
        public string IdOperacion { get; set; }
    }
}
