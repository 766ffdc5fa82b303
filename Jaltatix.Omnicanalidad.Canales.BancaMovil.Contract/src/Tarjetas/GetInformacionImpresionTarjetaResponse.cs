/*
 * Print information for a card: BIN, name, a Plastico image with its size, two annual fees, and
 * charging and fee-rebate texts.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetInformacionImpresionTarjetaResponse : BaseApiResponse
    {
        public string Bin { get; set; }
        public string Nombre { get; set; }
        public Plastico Plastico { get; set; }
        /// <summary>
        /// The fees are non-nullable double, so an unset fee reads 0 and values such as 0.1 are not
        /// stored exactly.
        /// </summary>
        public double TarifaAnualPrincipal { get; set; }
        public double TarifaAnualOtras { get; set; }
        public string CondicionesCobro { get; set; }
        public string BonificacionCuota { get; set; }
    }
}
