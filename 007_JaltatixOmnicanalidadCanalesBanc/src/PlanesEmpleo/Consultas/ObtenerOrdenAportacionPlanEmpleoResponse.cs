namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerOrdenAportacionPlanEmpleoResponse
    {
        public AportacionPlanEmpleoResponseDto AportacionPlanEmpleo { get; set; }
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
    }
}
