/*
 * Input for simulating a deferral: creator, the movement, card number and name, and months.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class SimularFinanciacionMovimientoAplazarRequest
    {
        public string NombreCreador { get; set; }
        public MovimientoFinanciableDto Movimiento { get; set; }

        public string Tarjeta { get; set; }
        public string NombreTarjeta { get; set; }

        /// <summary>
        /// Whole months; reads 0 if unset.
        /// </summary>
        public int MesesFinanciacion { get; set; }
    }
}
