/*
 * Simulates a plan contribution with account, plan and amount, the creator, ordering party and
 * plan names, and a NuevaAportacion flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SimularAportacionPlanRequest
    {
        public string Cuenta { get; set; }
        public string Plan { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlan { get; set; }
        public bool NuevaAportacion { get; set; }
    }
}
