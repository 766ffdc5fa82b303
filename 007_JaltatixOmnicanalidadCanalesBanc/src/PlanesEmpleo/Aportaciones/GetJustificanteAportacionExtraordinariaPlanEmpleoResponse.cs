namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetJustificanteAportacionExtraordinariaPlanEmpleoResponse
    {
        public byte[] Justificante { get; set; }
        public string Nombre { get; set; }
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
    }
}
