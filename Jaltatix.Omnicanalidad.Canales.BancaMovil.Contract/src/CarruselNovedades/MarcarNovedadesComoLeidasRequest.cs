/*
 * Marks news as read for the version named in Version.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class MarcarNovedadesComoLeidasRequest
    {
        public string Version { get; set; }
    }
}
