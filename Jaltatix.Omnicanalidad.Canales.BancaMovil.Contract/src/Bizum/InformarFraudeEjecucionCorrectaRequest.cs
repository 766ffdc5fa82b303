/*
 * Reports correct execution for the fraud case named by IdFraude.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class InformarFraudeEjecucionCorrectaRequest
    {
        public string IdFraude { get; set; }
    }
}
