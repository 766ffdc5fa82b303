/*
 * Same shape as EvaluarAltaCambioDispResponse: an IdFraude string and a nullable
 * EnumAccionRespuesta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class EvaluarBizumResponse
    {
        public string IdFraude { get; set; }
        public EnumAccionRespuesta? Accion { get; set; }
    }
}
