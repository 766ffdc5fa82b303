using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// CodigoPromocion has no attribute and may be null.
    /// </summary>
    public class OnboardingConfirmarPromocionRequest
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
        /// CodigoPromocion has no attribute and may be null.
        /// </summary>
        public String CodigoPromocion { get; set; }
    }
}
