/*
 * Message states 0-3 with lower-case aliases; recibido follows Eliminado as 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones
{
    public enum EstadoMensaje
    {
        Desconocido = 0,
        Leido = 1,
        leido = Leido,
        NoLeido = 2,
        noLeido = NoLeido,
        Eliminado = 3,
        recibido
    }
}
