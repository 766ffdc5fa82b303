using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// The name fields have no attributes and may arrive null.
    /// </summary>
    public class OnboardingConfirmarInformacionOcrRequest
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
        /// Values confirmed by the user; OnboardingInfoEstado keeps them in its *Modificado fields.
        /// </summary>
        public String Nombre { get; set; }
        public String Apellidos { get; set; }
        public String PaisNacimientoCodigo { get; set; }
    }
}
