namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class IniciarAportacionExtraordinariaPlanEmpleoResponse
    {
        public string UrlFirma { get; set; }
        public string Mensaje { get; set; }
        public bool Error { get; set; }
        public string IdOperacion { get; set; }
    }
}
