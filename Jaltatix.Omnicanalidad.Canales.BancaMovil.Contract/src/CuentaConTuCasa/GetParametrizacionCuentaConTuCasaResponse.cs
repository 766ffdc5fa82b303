/*
 * Configuration for this account product. It holds promotion and welcome texts, a URL for
 * contractual information, and the minimum and maximum ages allowed for contracting.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class GetParametrizacionCuentaConTuCasaResponse : BaseApiResponse
    {
        public string PromocionCuantiaTexto { get; set; }
        public string PromocionImporteMinimoPrestamoTexto { get; set; }
        public string PromocionImporteMinimoPeriodicaMensualTexto { get; set; }
        public string ContratacionTextoWelcome { get; set; }
        public string PromocionCondicionesBonusTexto { get; set; }
        public string UrlInformacionContractual { get; set; }
        /// <summary>
        /// Both age bounds are plain ints, so an unset bound arrives as zero.
        /// </summary>
        public int EdadMinimaContratacionValor { get; set; }
        public int EdadMaximaContratacionValor { get; set; }
    }
}
