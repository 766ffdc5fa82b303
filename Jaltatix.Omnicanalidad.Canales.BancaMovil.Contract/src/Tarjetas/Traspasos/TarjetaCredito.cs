/*
 * Credit-card role type; it adds nothing to the transfer Tarjeta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class TarjetaCredito : Tarjeta
    {
    }
}
