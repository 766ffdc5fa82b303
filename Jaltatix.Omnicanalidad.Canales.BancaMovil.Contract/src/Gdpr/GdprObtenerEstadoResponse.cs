namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprObtenerEstadoResponse
    {
        public ConsentimientosDto Consentimientos { get; set; }

        public MarcaOposicionDto MarcaOposicion { get; set; }

        /// <summary>
        /// Tells the client whether to show the consent block at all.
        /// </summary>
        public bool MostrarConsentimientos { get; set; }

        public string InformacionBasica { get; set; }

        public string MasInformacion { get; set; }

        /// <summary>
        /// El que se muestra en pantalla se ha renombrado poniendo -RUS o -PSE al final: Post-Venta/Innovación/GDPR-PSE y Post-Venta/Innovación/GDPR-RUS
        /// </summary>
        public string TipoConsentimiento { get; set; }
    }
}
