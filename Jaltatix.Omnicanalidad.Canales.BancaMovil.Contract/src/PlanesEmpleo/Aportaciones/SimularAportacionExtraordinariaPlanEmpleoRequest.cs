namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class SimularAportacionExtraordinariaPlanEmpleoRequest
    {
        public string CuentaCobro { get; set; }
        public string CuentaPlan { get; set; }
        public string IdPlanDestino { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlanDestino { get; set; }
    }
}
