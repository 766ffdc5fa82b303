namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
    }
}
