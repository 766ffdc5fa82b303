/*
 * Video labels; GESTION and DUDAS take the implicit values 2 and 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales
{
    public enum EtiquetaVideo
    {
        NoFavorito = 0,
        Favorito = 1,
        GESTION,
        DUDAS
    }
}
