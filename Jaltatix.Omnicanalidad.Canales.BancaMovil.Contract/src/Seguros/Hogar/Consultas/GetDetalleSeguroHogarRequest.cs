using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas
{
    /// <summary>
    /// Solicitud de detalle de poliza de hogar
    /// </summary>
    public class GetDetalleSeguroHogarRequest
    {
        /// <summary>
        /// Número del cliente
        /// </summary>
        [Required(ErrorMessage = "Número de cliente invalido")]
        [MinLength(1, ErrorMessage = "Número de cliente inválido")]
        [MaxLength(8, ErrorMessage = "El número máximo de caracteres permitidos es 8")]
        public string? NumeroCliente { get; set; }

        /// <summary>
        /// Número de certificado
        /// </summary>
        [Required(ErrorMessage = "Número de certificado invalido")]
        [MinLength(1, ErrorMessage = "Número de certificado inválido")]
        [MaxLength(8, ErrorMessage = "El número máximo de caracteres permitidos es 8")]
        public string? NumeroCertificado { get; set; }

        /// <summary>
        /// Compañia a la que se consulta los datos
        /// </summary>
        [Required(ErrorMessage = "Compañia invalido")]
        [MinLength(1, ErrorMessage = "Compañia inválido")]
        [MaxLength(2, ErrorMessage = "El número máximo de caracteres permitidos es 2")]
        public string? Companya { get; set; }

        /// <summary>
        /// Número poliza de la que se quiere saber el detalle
        /// </summary>
        [Required(ErrorMessage = "Número de poliza invalido")]
        [MinLength(1, ErrorMessage = "Número de poliza inválido")]
        [MaxLength(20, ErrorMessage = "El número máximo de caracteres permitidos es 20")]
        public string? NumeroPoliza { get; set; }
    }
}
