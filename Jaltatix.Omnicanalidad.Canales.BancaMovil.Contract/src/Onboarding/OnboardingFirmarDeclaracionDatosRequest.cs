namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    using System;

    /// <summary>
    /// The "Obligatorio" notes carry no attributes.
    /// </summary>
    public class OnboardingFirmarDeclaracionDatosRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id de la oferta
        /// </summary>
        public String IdProceso { get; set; }

        /// <summary>
        /// The initializer keeps this true when the JSON leaves it out, because Newtonsoft does not
        /// overwrite absent properties.
        /// </summary>
        public Boolean EsAltaCompleta { get; set; } = true;
    }
}
