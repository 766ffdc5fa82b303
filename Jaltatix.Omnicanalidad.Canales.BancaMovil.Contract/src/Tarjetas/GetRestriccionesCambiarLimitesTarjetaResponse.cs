/*
 * Bounds for changing limits. The monthly, daily purchase and daily cash limits each get a
 * maximum, a minimum and a step multiple, all as non-nullable decimals.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetRestriccionesCambiarLimitesTarjetaResponse : BaseApiResponse
    {
        public decimal LimiteMensualMaximo { get; set; }
        public decimal LimiteMensualMinimo { get; set; }
        /// <summary>
        /// Taken as a range with a step, a minimum of 100, a maximum of 3000 and a multiple of 50
        /// admit 1250 but not 1275.
        /// </summary>
        public decimal LimiteMensualMultiplo { get; set; }
        public decimal LimiteDiarioComprasMaximo { get; set; }
        public decimal LimiteDiarioComprasMinimo { get; set; }
        public decimal LimiteDiarioComprasMultiplo { get; set; }
        public decimal LimiteDiarioCajeroMaximo { get; set; }
        public decimal LimiteDiarioCajeroMinimo { get; set; }
        public decimal LimiteDiarioCajeroMultiplo { get; set; }
    }
}
