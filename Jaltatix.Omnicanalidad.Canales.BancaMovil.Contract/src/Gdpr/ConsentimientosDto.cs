namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    /// <summary>
    /// Se ha creado un dto ya que si se usa el generado por odata los enum no pueden ser nulables 
    /// y se necesita que lo sean en este caso
    /// </summary>
    public class ConsentimientosDto
    {
        /// Estados

        public GdprEstadoConsentimiento? RecibirPublicidadTalvotix { get; set; }
        public GdprEstadoConsentimiento? CesionDatosTalvotix { get; set; }
        public GdprEstadoConsentimiento? RecibirPublicidadOtrasEmpresas { get; set; }
        public GdprEstadoConsentimiento? CesionDatosOtrasEmpresas { get; set; }

        /// Textos de las preguntas web bbdd: post-venta-migracion-beos-canales-cliente/innovacion/gdpr

        /// <summary>
        /// beos_1_Permito_que_Ib
        /// </summary>
        public string PreguntaRecibirPublicidadTalvotix { get; set; }

        /// <summary>
        /// beos_2_Permito_que_te
        /// </summary>
        public string PreguntaRecibirPublicidadTerceros { get; set; }

        /// <summary>
        /// beos_3_Permito_que_Ib
        /// </summary>
        public string PreguntaCesionDatosOtrasEmpresas { get; set; }

        /// <summary>
        /// beos_4_Permito_que_Ib
        /// </summary>
        public string PreguntaCesionDatosTalvotix { get; set; }

        /// <summary>
        /// beos_0_Permito_política_publicidad_Talvotix_PSE
        /// </summary>
        public string PreguntaRecibirPublicidadTalvotixPse { get; set; }
    }
}
