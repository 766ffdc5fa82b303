/*
 * Declares no members and no base type, so an instance carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class InformarFraudeEjecucionCorrectaResponse
    {

    }
}
