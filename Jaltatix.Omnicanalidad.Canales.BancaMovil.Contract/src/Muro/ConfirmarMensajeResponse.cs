/*
 * Reports with a single flag whether the messages were confirmed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ConfirmarMensajeResponse
    {
        public bool Confirmados { get; set; }
    }
}
