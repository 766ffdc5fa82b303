/*
 * Device kinds 0-3, a phone and a tablet for each of two platforms.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum TipoDispositivoEnum
    {
        AndroidPhone = 0,
        AndroidTablet = 1,
        IosPhone = 2,
        IosTablet = 3
    }
}
