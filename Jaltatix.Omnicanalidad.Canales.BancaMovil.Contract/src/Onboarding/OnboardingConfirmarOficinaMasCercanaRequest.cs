using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// CodigoOficina has no attribute and may be null.
    /// </summary>
    public class OnboardingConfirmarOficinaMasCercanaRequest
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
        /// CodigoOficina has no attribute and may be null.
        /// </summary>
        public String CodigoOficina { get; set; }
    }
}
