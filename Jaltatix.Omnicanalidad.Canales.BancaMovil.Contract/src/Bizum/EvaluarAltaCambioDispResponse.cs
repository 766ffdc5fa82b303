/*
 * Accion is nullable, so its absence stays distinct from every EnumAccionRespuesta value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class EvaluarAltaCambioDispResponse
    {
        public string IdFraude { get; set; }
        public EnumAccionRespuesta? Accion { get; set; }
    }
}
