/*
 * Adds no fields, so only the common BaseApiResponse fields come back.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales
{
    public class SetearEtiquetadoVideoResponse : BaseApiResponse
    {
    }
}
