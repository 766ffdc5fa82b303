/*
 * Request with no fields, so its serialized body carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    public class FirmarPreContratoAltaCuentaRequest
    {
    }
}
