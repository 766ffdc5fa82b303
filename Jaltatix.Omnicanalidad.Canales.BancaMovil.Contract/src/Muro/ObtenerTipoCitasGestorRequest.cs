/*
 * Names by NiciTitular the holder whose appointment types are requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerTipoCitasGestorRequest
    {
        public string NiciTitular { get; set; }
    }
}
