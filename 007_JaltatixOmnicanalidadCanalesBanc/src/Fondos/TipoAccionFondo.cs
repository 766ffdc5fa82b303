namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoAccionFondo
    {
        /// <summary>
        /// Alta is 0 and is the default action.
        /// </summary>
        Alta = 0,
        Anulacion = 1,
        Suspension = 2,
        Modificacion = 3,
        AnularModificacion = 4,
        Normal,
        Revocación
    }
}
