/*
 * Response adding no members to those inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class FirmarPreContratoAltaCuentaConTuCasaResponse : BaseApiResponse
    {
    }
}
