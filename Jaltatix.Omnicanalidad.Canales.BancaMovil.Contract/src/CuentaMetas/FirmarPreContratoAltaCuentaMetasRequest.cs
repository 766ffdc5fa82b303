/*
 * Request with no fields, so its serialized body carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    public class FirmarPreContratoAltaCuentaMetasRequest
    {
    }
}
