/*
 * Extended economic data for a card: the payment mode and its description, repayment settings, and
 * a ceiling and an available amount for each kind of limit, all nullable.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDatosEconomicosAmpliadosResponse
    {
        public string ModalidadPago { get; set; }
        public string DescripcionModalidadPago { get; set; }
        /// <summary>
        /// Repayment percentage and minimum are whole numbers, and null keeps an absent value apart
        /// from 0.
        /// </summary>
        public int? PorcentajeReembolso { get; set; }
        public int? ReembolsoMinimo { get; set; }
        /// <summary>
        /// Limit values are int while the Disponible values are double, so a limit of 1000 with
        /// 250.50 available reads back as 1000 and 250.5.
        /// </summary>
        public int? LimitePrepago { get; set; }
        public double? DisponiblePrepago { get; set; }
        public int? LimiteCredito { get; set; }
        public double? DisponibleCredito { get; set; }
        public int? LimiteDiarioComercios { get; set; }
        public double? DisponibleDiarioComercios { get; set; }
        public int? LimiteDiarioCajerosOnLine { get; set; }
        public double? DisponibleDiarioCajerosOnLine { get; set; }
        public int? LimiteDiarioCargaTarjetasPrepago { get; set; }
        public double? DisponibleDiarioCargaTarjetasPrepago { get; set; }
        /// <summary>
        /// Authorised, financed and credit balance amounts are also double, which cannot hold every
        /// decimal cent value exactly.
        /// </summary>
        public double? ImporteAutorizado { get; set; }
        public double? ImporteFinanciado { get; set; }
        public double? SaldoCredito { get; set; }
    }
}
