using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Which contact fields are required depends on EsCliente, and this type enforces none of them.
    /// </summary>
    public class OnboardingCrearProcesoRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo que ha solicitado el reconocimiento
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Defaults to false when omitted, which makes Alias, TelefonoMovil and Email the required
        /// fields.
        /// </summary>
        public bool EsCliente { get; set; }

        /// <summary>
        /// Obligatorio si EsCliente false: Alias usado en la plataforma
        /// </summary>
        public String Alias { get; set; }

        /// <summary>
        /// Obligatorio si EsCliente false: Número de teléfono del cliente
        /// </summary>
        public String TelefonoMovil { get; set; }

        /// <summary>
        /// Obligatorio si EsCliente false: Email del usuario
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// Obligatorio si EsCliente true: Número de DNI del cliente
        /// </summary>
        public String DNI { get; set; }
    }
}
