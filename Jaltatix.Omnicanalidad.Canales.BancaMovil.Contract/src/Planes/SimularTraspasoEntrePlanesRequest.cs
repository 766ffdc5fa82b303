/*
 * Carries the data for simulating a transfer between pension plans: the source and target plan
 * codes with their display names, the amount, the account, and who creates and orders it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class SimularTraspasoEntrePlanesRequest
    {
        public string Cuenta { get; set; }
        public bool EsNuevoPlan { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlanDestino { get; set; }
        public string NombrePlanOrigen { get; set; }
        public string PlanDestino { get; set; }
        public string PlanOrigen { get; set; }
        /// <summary>
        /// This is the same enum type that IniciarTraspasoEntrePlanesRequest carries.
        /// </summary>
        public TipoTraspasoPlanesEnum TipoTraspaso { get; set; }
    }
}
