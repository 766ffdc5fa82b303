/*
 * Returns one visibility flag on top of the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class GetVisibleSoloConsultaResponse : BaseApiResponse
    {
        /// <summary>
        /// Estado Enviar Visible
        /// </summary>
        public bool VisibleSoloConsulta { get; set; }
    }
}
