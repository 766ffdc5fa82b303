/*
 * Response with only the created process URL as a string; it stays null unless set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV
{
    public class CrearProcesoResponse
    {
        public string UrlProceso { get; set; }
    }
}
