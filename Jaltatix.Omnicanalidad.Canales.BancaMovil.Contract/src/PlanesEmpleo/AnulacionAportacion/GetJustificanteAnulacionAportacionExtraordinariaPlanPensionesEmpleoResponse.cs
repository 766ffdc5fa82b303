namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string Nombre { get; set; }
    }
}
