namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class InformacionPlanResponse
    {
        public PlanResponseDto Plan { get; set; }
    }
}
