/*
 * Order kinds 0-3, each value under two names; for example, Ingreso and DepositarSucursal are both
 * 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public enum TipoOrden
    {
        NoInformado = 0,
        NoDefinido = NoInformado,
        EnvioCorreos = 1,
        EnviarOficinaEfectivoCorreosCash = EnvioCorreos,
        EnvioDomicilio = 2,
        EnviarDomicilioEfectivoCorreosCash = EnvioDomicilio,
        Ingreso = 3,
        DepositarSucursal = Ingreso
    }
}
