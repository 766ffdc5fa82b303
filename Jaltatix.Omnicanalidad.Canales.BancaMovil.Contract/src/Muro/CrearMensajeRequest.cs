/*
 * Carries a new message's text, its receiver and its attachment as an AdjuntoRequest.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class CrearMensajeRequest
    {
        public string Texto { get; set; }
        public string Receptor_Mensaje { get; set; }
        public AdjuntoRequest Adjunto { get; set; }
    }
}
