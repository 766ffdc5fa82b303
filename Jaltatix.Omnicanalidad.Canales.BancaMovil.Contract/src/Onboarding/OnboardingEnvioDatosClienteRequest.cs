using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// No attributes back the "Obligatorio" notes.
    /// </summary>
    public class OnboardingEnvioDatosClienteRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: alias introducido por el cliente para acceso
        /// </summary>
        public String Alias { get; set; }

        /// <summary>
        /// Obligatorio: teléfono del cliente
        /// </summary>
        public String TelefonoMovil { get; set; }

        /// <summary>
        /// Obligatorio: email del cliente
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// Obligatorio: dni del cliente
        /// </summary>
        public String Dni { get; set; }
    }
}
