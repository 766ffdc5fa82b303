/*
 * Employment plan kinds 0-2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public enum TipoPlanEmpleo
    {
        BancoEspania = 0,
        Endesa = 1,
        Talvotix = 2
    }
}
