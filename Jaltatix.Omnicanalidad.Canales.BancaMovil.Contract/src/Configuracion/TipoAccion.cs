/*
 * Six action kinds 0-5, with the same names and numbers as the first six members of
 * TipoAccionEnum.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum TipoAccion
    {
        WEBEMBEBIDA = 0,
        WEBEXTERNA = 1,
        APLICACION = 2,
        APLICACIONEXTERNA = 3,
        LLAMADA = 4,
        VIDEO = 5
    }
}
