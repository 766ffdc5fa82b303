/*
 * Simulates suspending a periodic contribution. It sends the account, the plan and the suspension
 * kind, plus an optional suspension time given as a count and a time type, with the creator and
 * ordering party names.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SimularSuspensionAportacionPeriodicaRequest
    {
        public string Cuenta { get; set; }
        public string Plan { get; set; }
        public TipoSuspensionPlanesEnum Suspension { get; set; }
        public int? TiempoSuspension { get; set; }
        public TipoTiempoSuspensionPlanesEnum? TipoTiemposSuspension { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
    }
}
