/*
 * Kinds of action on an employment plan order, numbered 0 to 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    public enum TipoAccion
    {
        /// <summary>
        /// Same values as TipoAccionPlanesEnum.
        /// </summary>
        Alta = 0,
        Anular = 1,
        Suspension = 2,
        Modificacion = 3,
        /// <summary>
        /// These are aliases equal to 1 and 0, so converting such a value to text may give either
        /// name.
        /// </summary>
        Anulacion = Anular,
        Firmada = Alta
    }
}
