namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FinalizarAportacionExtraordinariaPlanEmpleoResponse
    {
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public EstadoFirmaAportacionExtraordinariaPlanEmpleo EstadoFirma { get; set; }
    }
}
