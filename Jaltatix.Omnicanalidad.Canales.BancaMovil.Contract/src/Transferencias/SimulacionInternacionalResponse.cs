/*
 * Result of an international transfer simulation. It holds the commissions as text, a simulation
 * state, the commission amount and its currency, and settlement expenses as GastoLiquidacion
 * items. It also has a documentation-validation error flag, over BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionInternacionalResponse : BaseApiResponse
    {
        public string Comisiones { get; set; }
        public EstadoSimulacionInternacional Estado { get; set; }
        public decimal ImporteComision { get; set; }
        public string DivisaComision { get; set; }
        public IEnumerable<GastoLiquidacion> GastosLiquidacion { get; set; }

        public bool EsErrorValidacionDocumentacion { get; set; }
    }
}
