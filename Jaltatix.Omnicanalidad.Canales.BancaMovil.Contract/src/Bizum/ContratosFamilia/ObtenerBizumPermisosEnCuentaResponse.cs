/*
 * A single permission flag, false unless the response sets it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerBizumPermisosEnCuentaResponse : BaseApiResponse
    {
        public bool TienePermisoBizum { get; set; }
    }
}
