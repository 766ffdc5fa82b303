/*
 * Result of leaving a top-up pending: an error flag, a message and an optional authorization-error
 * flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class DejarPendienteRecargaMovilResponse : BaseApiResponse
    {
        public bool Error { get; set; }
        public string Mensaje { get; set; }
        public bool? ErrorAutorizacion { get; set; }
    }
}
