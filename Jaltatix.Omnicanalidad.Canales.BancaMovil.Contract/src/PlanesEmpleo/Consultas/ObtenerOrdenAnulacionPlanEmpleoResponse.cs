namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerOrdenAnulacionPlanEmpleoResponse : BaseApiResponse
    {
        public AnulacionAportacionPlanEmpleoResponseDto AnulacionPlanEmpleo { get; set; }
    }
}
