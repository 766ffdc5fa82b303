/*
 * Action kinds whose values 0-5 match TipoAccion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum TipoAccionEnum
    {
        WebEmbebida = 0,
        WebExterna = 1,
        Aplicacion = 2,
        AplicacionExterna = 3,
        Llamada = 4,
        Video = 5,
        Command = 6,
        /// <summary>
        /// Implicit values continue from Command (6), giving 7, 8 and 9.
        /// </summary>
        WebAbreTabAppSegura,
        WebEmailClient,
        WebSMSClient
    }
}
