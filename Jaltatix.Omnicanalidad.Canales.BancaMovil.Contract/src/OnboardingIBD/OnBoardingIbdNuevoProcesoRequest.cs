using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    /// <summary>
    /// All fields except CorreoElectronico carry [Required]. They are checked only where
    /// DataAnnotations validation runs.
    /// </summary>
    public class OnBoardingIbdNuevoProcesoRequest
    {
        /// <summary>
        /// Obligatorio: identificación del dispositivo que ha solicitado el reconocimiento
        /// </summary>
        [Required]
        public string IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Alias usado en la plataforma
        /// </summary>
        [Required]
        public string Alias { get; set; }

        /// <summary>
        /// Obligatorio: Número de teléfono del cliente
        /// </summary>
        [Required]
        public string TelefonoMovil { get; set; }
        
        /// <summary>
        /// Email del usuario
        /// </summary>
        public string CorreoElectronico { get; set; }

        /// <summary>
        /// Obligatorio: Clave NIP de la tarjeta del cliente
        /// </summary>
        [Required]
        public string NIP { get; set; }
    }
}
