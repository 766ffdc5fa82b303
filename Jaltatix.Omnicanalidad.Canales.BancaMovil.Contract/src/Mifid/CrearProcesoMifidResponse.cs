/*
 * Response returning the URL of the created Mifid process.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class CrearProcesoMifidResponse : BaseApiResponse
    {
        public string UrlProceso { get; set; }
    }
}
