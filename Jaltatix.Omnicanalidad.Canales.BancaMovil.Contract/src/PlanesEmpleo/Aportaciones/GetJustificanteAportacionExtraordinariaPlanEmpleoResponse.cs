namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetJustificanteAportacionExtraordinariaPlanEmpleoResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string Nombre { get; set; }
    }
}
