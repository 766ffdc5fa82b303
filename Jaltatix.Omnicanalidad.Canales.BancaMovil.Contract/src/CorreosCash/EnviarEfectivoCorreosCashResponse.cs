/*
 * Response after creating a send order: commission, a message for home delivery, the operation id,
 * and the monthly operation count with its limit.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class EnviarEfectivoCorreosCashResponse : BaseApiResponse
    {
        public decimal ComisionOperacion { get; set; }
        public string MensajeOrdenEnvioDomicilio { get; set; }
        public int OperacionesMensuales { get; set; }
        public string IdOperacion { get; set; }
        public double LimiteOperacionesMensuales { get; set; }
    }
}
