/*
 * Returns the Nici found for the device, typed as an int.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class ObtenerNiciByDispositivoResponse
    {
        public int Nici { get; set; }
    }
}
