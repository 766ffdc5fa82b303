namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    /// <summary>
    /// Answers are nullable bools, so null means the question has not been answered yet.
    /// </summary>
    public class GdprObtenerFormularioResponse
    {
        public bool MostrarConsentimientos { get; set; }
        public bool? Respuesta1 { get; set; }
        public bool? Respuesta2 { get; set; }
        public bool? Respuesta3 { get; set; }
        public bool? Respuesta4 { get; set; }
        public string Situacion { get; set; }
        public string Pregunta1 { get; set; }
        public string Pregunta2 { get; set; }
        public string Pregunta3 { get; set; }
        public string Pregunta4 { get; set; }
        public string InformacionBasica { get; set; }
        public string MasInformacion { get; set; }

        /// <summary>
        /// El que se muestra en pantalla se ha renombrado poniendo -RUS o -PSE al final: Post-Venta/Innovación/GDPR-PSE y Post-Venta/Innovación/GDPR-RUS
        /// </summary>
        public string TipoConsentimiento { get; set; }
    }
}
