/*
 * Simulates setting up a periodic contribution. It sends the account, the plan and its name, the
 * amount, the periodicity, the kind and size of the fee increase, and the creator and ordering
 * party names.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SimularAltaAportacionPeriodicaRequest
    {
        public string Cuenta { get; set; }
        public string Plan { get; set; }
        public string NombrePlan { get; set; }
        public decimal Importe { get; set; }
        public TipoPeriodicidadPlanesEnum Periodicidad { get; set; }
        public TipoAumentoCuotaPlanesEnum TipoAumentoCuota { get; set; }
        public decimal AumentoCuota { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
    }
}
