namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerOrdenAnulacionPlanEmpleoResponse
    {
        public AnulacionAportacionPlanEmpleoResponseDto AnulacionPlanEmpleo { get; set; }
        public string RejectedMessage { get; set; }
        public bool Rejected { get; set; }
    }
}
