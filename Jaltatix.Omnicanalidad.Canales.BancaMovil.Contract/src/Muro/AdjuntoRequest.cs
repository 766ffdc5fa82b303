/*
 * Carries an attachment sent with a new message: its name, its size as text and its content as a
 * string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class AdjuntoRequest
    {
        public string Nombre_Adjunto { get; set; }
        public string Tamanyo { get; set; }
        public string Data { get; set; }
    }
}
