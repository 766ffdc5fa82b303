/*
 * Tax actions: Pago aliases Alta at 0, and Anulacion is 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public enum TipoAccionImpuestosEnum
    {
        Alta = 0,
        Anulacion = 1,
        Pago = Alta
    }
}
