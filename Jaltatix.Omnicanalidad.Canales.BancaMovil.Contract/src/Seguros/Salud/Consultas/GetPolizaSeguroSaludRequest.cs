using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas
{
    /// <summary>
    /// Solicitud de poliza de salud
    /// </summary>
    public class GetPolizaSeguroSaludRequest
    {
        /// <summary>
        /// Número del certificado
        /// </summary>
        [Required(ErrorMessage = "Número de certificado invalido")]
        [MinLength(1, ErrorMessage = "Número de certificado inválido")]
        [MaxLength(30, ErrorMessage = "El número máximo de caracteres permitidos es 30")]
        public string? NumeroCertificado { get; set; }

        /// <summary>
        /// Número colectiva
        /// </summary>
        [Required(ErrorMessage = "Número de colectiva invalido")]
        [MinLength(1, ErrorMessage = "Número de colectiva inválido")]
        [MaxLength(20, ErrorMessage = "El número máximo de caracteres permitidos es 20")]
        public string? NumeroColectiva { get; set; }
    }
}
