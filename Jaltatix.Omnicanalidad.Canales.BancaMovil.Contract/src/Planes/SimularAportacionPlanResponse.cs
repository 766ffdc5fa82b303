/*
 * Simulated contribution result extending BaseApiResponse: operation id as a string, account,
 * holder and plan names, amount, and value and operation dates.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SimularAportacionPlanResponse : BaseApiResponse
    {
        public string IdOperacion { get; set; }
        public string Cuenta { get; set; }
        public string NombreTitular { get; set; }
        public string NombrePlan { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaValor { get; set; }
        public DateTime FechaOperacion { get; set; }
    }
}
