namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

    /// <summary>
    /// IdProcesoSca must be sent back in OnboardingFinalizarCambioClaveAccesoFirmaRequest.
    /// </summary>
    public class OnboardingIniciarCambioClaveAccesoFirmaResponse
    {
        /// <summary>
        /// Id del proceso sca creado
        /// </summary>
        public string IdProcesoSca { get; set; }
        
        /// <summary>
        /// Estado del proceso
        /// </summary>
        public EstadoProcesoSca Estado { get; set; }
    }
}
