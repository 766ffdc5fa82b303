/*
 * Fund action kinds 0-4; 0 is also named Normal, and 1 is also Revocación and ANULACION.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoAccionFondo
    {
        Alta = 0,
        Normal = Alta,
        Anulacion = 1,
        Revocación = Anulacion,
        ANULACION = Anulacion,
        Suspension = 2,
        Modificacion = 3,
        AnularModificacion = 4
    }
}
