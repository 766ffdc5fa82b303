/*
 * Request to send cash. It combines recipient and sender data with a decimal amount and the order
 * type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class EnviarEfectivoCorreosCashRequest
    {
        public DatosDestinatario DatosDestinatario { get; set; }
        public DatosUsuario DatosUsuario { get; set; }
        public decimal Importe { get; set; }
        public TipoOrden TipoEnvio { get; set; }
    }
}
