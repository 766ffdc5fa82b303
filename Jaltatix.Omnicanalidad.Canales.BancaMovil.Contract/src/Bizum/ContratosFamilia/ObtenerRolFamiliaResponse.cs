/*
 * Returns a family role and the contract state, both as enums.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerRolFamiliaResponse : BaseApiResponse
    {
        public RolFamilia Tipo { get; set; }
        public EstadoContratoFamilia EstadoContrato { get; set; }
    }
}
