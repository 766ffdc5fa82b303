namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones
{
    public enum EstadoMensaje
    {
        /// <summary>
        /// Desconocido is 0 and is the default message state.
        /// </summary>
        Desconocido = 0,
        Leido = 1,
        NoLeido = 2,
        Eliminado = 3,
        recibido
    }
}
