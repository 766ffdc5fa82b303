using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    /// <summary>
    /// Input used to match a customer by document number and mobile phone. Both are marked
    /// [Required], so model validation rejects the request if either is null.
    /// </summary>
    public class OnBoardingIbdValidarDatosRequest
    {
        /// <summary>
        /// Número de documento, en formato 1234567X (8 posiciones con 0 a la izquierda)
        /// </summary>
        [Required]
        public string Dni { get; set; }

        /// <summary>
        /// Número de teléfono asociado a las claves butaca, 9 dígitos
        /// </summary>
        [Required]
        public string TelefonoMovil { get; set; }

        /// <summary>
        /// Fecha nacimiento del cliente para el sistema de eID
        /// </summary>
        public DateTime? FechaNacimiento { get; set; }
    }
}
