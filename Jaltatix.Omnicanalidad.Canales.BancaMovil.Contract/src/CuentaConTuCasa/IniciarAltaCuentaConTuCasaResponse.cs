
/*
 * Response adding nothing to what IniciarOperacionResponse defines.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class IniciarAltaCuentaConTuCasaResponse : IniciarOperacionResponse
    {
    }
}
